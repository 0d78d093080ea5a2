namespace EvExternalCppSharp.Tests;

public class AlertTests
{
    [Fact]
    public void AlertIsSentAndSerialized()
    {
        var alert = new EvAlertManagedCppSharp();
        alert.setAlert(90210);
        alert.setAlertTypeId((long)EvAlertManaged.CV_ALERT_TYPE.SCHED_ALERT);
        alert.setAlertCriteria(17);
        alert.setClientId(4, "client & co");
        alert.setJobId(123456UL);
        alert.setComments(0x0500000A, true);
        alert.pushString("first");
        alert.pushInt(-3);
        alert.setSRMreportHistId("hist-9");

        Assert.Equal((int)EvAlertManaged.CV_ALERT_TYPE.SCHED_ALERT, alert.getAlertTypeId());
        Assert.Equal(17, alert.getAlertCriteria());
        Assert.Equal("hist-9", alert.getSRMreportHistId());

        alert.sendAlert(1001, 17, 2);
        Assert.Single(StandIn.Outbox("EvAlertEx_sendAlert", "alertId=90210 ", "type=1001", "status=2", "jobId=123456", "arguments=first,-3", "client=4:client & co"));

        string xml = alert.serializeForAuditTrail();
        Assert.StartsWith("<Alert alertId=\"90210\"", xml);
        Assert.Contains("<Entity type=\"client\" id=\"4\" name=\"client &amp; co\"/>", xml);
        Assert.EndsWith("</Alert>", xml);
    }
}
