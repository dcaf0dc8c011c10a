namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    /// <summary>
    /// Holds a fault reply that is not JSON, so the fault handling can read it through the same
    /// dynamic members as a parsed fault: the text is the message and there is no fault info.
    /// </summary>
    public class FaultText<T>
    {
        public T message { get; }
        public object faultInfo => null;

        public FaultText(T message)
        {
            this.message = message;
        }

        public override string ToString() => message?.ToString();
    }
}
