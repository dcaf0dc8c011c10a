namespace Cyritia.Main.Message.Server.Library.Tests;

public class SerializationBinderTests
{
    const string CoreLib = "System.Private.CoreLib, Version=10.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e";

    // System.Collections.Queue is not in System.Private.CoreLib but is in mscorlib, the name a .NET
    // Framework peer knows: it binds only when the binder rewrites the assembly name, also inside a
    // generic argument.
    [Theory]
    [InlineData("System.Collections.Queue", typeof(System.Collections.Queue))]
    [InlineData("System.Collections.Generic.List`1[[System.Collections.Queue, " + CoreLib + "]]", typeof(List<System.Collections.Queue>))]
    public void BindToType_RewritesCoreLibToMscorlib(string typeName, Type expected)
    {
        Assert.Equal(expected, new NetCoreBinderSerializationBinder().BindToType(CoreLib, typeName));
    }

    // The simple assembly format writes the core library by its short name alone.
    [Fact]
    public void BindToType_RewritesTheShortCoreLibName()
    {
        Assert.Equal(typeof(System.Collections.Queue), new NetCoreBinderSerializationBinder().BindToType("System.Private.CoreLib", "System.Collections.Queue"));
    }
}
