// Stands in for Raygun4Net's RaygunClient (Mindscape.Raygun4Net.AspNetCore), the client of the
// Raygun error-reporting service. Plain stand-in: it sends nothing.
namespace Mindscape.Raygun4Net.AspNetCore
{
    public class RaygunClient
    {
        public RaygunClient(string apiKey)
        {
        }

        public void Send(System.Exception exception)
        {
        }
    }
}
