using EvExternalCppSharp;

// Builds a message code for a subsystem, puts it in a message container with a few arguments
// and prints what the container reports.
uint code = CV_SubsystemCppSharp.JOBMGR_MASK(42);
var container = new EvMessageContainerCppSharp((int)code, EvMessageContainerCppSharp.EvMessageType.SOFTWAREERROR);
container.push("client01");
container.push(7);
container.push(123456789UL);

uint messageId = (uint)container.GetMessageID();
Console.WriteLine($"code: 0x{code:X8}");
Console.WriteLine($"subsystem: {CV_SubsystemCppSharp.CV_SSID_UNSHIFT(messageId)} (job manager: {CV_SubsystemCppSharp.CV_CHECKID(messageId, CV_SubsystemCppSharp.JOBMGR_ID)})");
Console.WriteLine($"message id: 0x{messageId:X8}, message number: {CV_SubsystemCppSharp.CV_UNMASKID(messageId)}");
Console.WriteLine($"type: {container.GetMessageType()}");
Console.WriteLine($"arguments: {container.NoOfArgs()}");
