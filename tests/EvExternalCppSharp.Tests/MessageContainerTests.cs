namespace EvExternalCppSharp.Tests;

using static EvMessageContainerCppSharp;

public class MessageContainerTests
{
    [Fact]
    public void ContainerKeepsIdTypeAndArguments()
    {
        var container = new EvMessageContainerCppSharp(0x1300002A, EvMessageType.NETWORKERROR);
        container.push("client01");
        container.push(7);
        container.push((ushort)3);
        container.pushB(-1);
        container.push(new EvMessageContainerCppSharp(5));

        Assert.Equal(0x1300002A, container.GetMessageID());
        Assert.Equal(EvMessageType.NETWORKERROR, container.GetMessageType());
        Assert.Equal(5, container.NoOfArgs());

        container.SetMessageType(EvMessageType.HARDWAREERROR);
        Assert.Equal(EvMessageType.HARDWAREERROR, container.GetMessageType());
        Assert.Equal(0, new EvMessageContainerCppSharp().GetMessageID());
        Assert.Equal(EvMessageType.UNDEFINEDERROR, new EvMessageContainerCppSharp(9).GetMessageType());
    }

    [Fact]
    public void SetMessageIdClearsArgumentsOnlyWhenAsked()
    {
        var container = new EvMessageContainerCppSharp(1);
        container.push(1);
        container.push(2UL);

        container.SetMessageID(2);
        Assert.Equal(2, container.GetMessageID());
        Assert.Equal(2, container.NoOfArgs());

        container.SetMessageID(3, true);
        Assert.Equal(3, container.GetMessageID());
        Assert.Equal(0, container.NoOfArgs());
    }

    [Fact]
    public void CopyDoesNotFollowItsOriginal()
    {
        var original = new EvMessageContainerCppSharp(10, EvMessageType.SOFTWAREERROR);
        original.push("a");
        var copy = new EvMessageContainerCppSharp(original);

        original.push("b");
        original.SetMessageID(11);
        original.ClearParameters();

        Assert.Equal(10, copy.GetMessageID());
        Assert.Equal(EvMessageType.SOFTWAREERROR, copy.GetMessageType());
        Assert.Equal(1, copy.NoOfArgs());
        Assert.Equal(11, original.GetMessageID());
        Assert.Equal(0, original.NoOfArgs());
    }

    [Fact]
    public void ClearResetsEverything()
    {
        var container = new EvMessageContainerCppSharp(10, EvMessageType.SOFTWAREERROR);
        container.setMediaId(4);
        container.push("a");

        container.Clear();

        Assert.Equal(0, container.GetMessageID());
        Assert.Equal(EvMessageType.UNDEFINEDERROR, container.GetMessageType());
        Assert.Equal(0, container.NoOfArgs());
    }
}
