namespace EvExternalCppSharp.Tests;

using static EvGuiAuditCppSharp;

public class AuditTests
{
    static EvMessageContainerCppSharp Param(GUIAuditParams id, string argument)
    {
        var container = new EvMessageContainerCppSharp((int)id);
        container.push(argument);
        return container;
    }

    [Fact]
    public void AuditEntryIsWrittenAndSurvivesXmlRoundTrip()
    {
        var audit = new EvGuiAuditCppSharp();
        audit.setGUIAuditOperation((int)GUIAuditOperation.MGUIAUDIT_OPS_MODIFY_ALERT, 7);
        audit.SetEntityParam(3, 42);
        audit.addGUIAuditParam(Param(GUIAuditParams.MGUIMSG_TM_CLIENT, "client01"));
        audit.addGUIAuditParam(Param(GUIAuditParams.MGUIAUDIT_PARAMS_REASON, "why"), "old <a>", "new \"b\"");
        audit.addGUIAuditParamNumeric(Param(GUIAuditParams.MGUIMSG_TM_SCHED, "sched"), 1, 2);
        Assert.True(audit.initAuditLevelInDB());

        audit.guiAudit(1700000000UL);
        int first = audit.GetAuditOperationId();
        audit.guiAudit(1700000001L, 2, true);
        Assert.True(audit.GetAuditOperationId() > first);
        Assert.Single(StandIn.Outbox("evGuiAuditGuiAuditWithTime", $"operationId={first} ", "uid=7", "entity=3:42", "params=3", "time=1700000000"));
        Assert.Single(StandIn.Outbox("evGuiAuditGuiAuditWithTimeForXmlDiff", $"operationId={audit.GetAuditOperationId()} ", "severity=2", "xmlDiff=1"));

        string xml = audit.SerializeIntoXml();
        var copy = new EvGuiAuditCppSharp();
        copy.UnSerializeFromXml(xml);

        Assert.Equal((int)GUIAuditOperation.MGUIAUDIT_OPS_MODIFY_ALERT, copy.GetAuditOpMessageId());
        Assert.Equal(3, copy.numParam());
        Assert.True(copy.IsAnyDiffAdded());
        Assert.Equal(xml, copy.SerializeIntoXml());
        Assert.Contains("old=\"old &lt;a&gt;\"", xml);
    }

    [Fact]
    public void PruneKeepsOnlyChangedParams()
    {
        var audit = new EvGuiAuditCppSharp();
        audit.addGUIAuditParam(Param(GUIAuditParams.MGUIMSG_TM_CLIENT, "c"), "same", "same");
        audit.addGUIAuditParamBool(Param(GUIAuditParams.MGUIAUDIT_PARAMS_ACTIVITY_ENABLED, "e"), true, true);
        Assert.False(audit.IsAnyDiffAdded());

        audit.addGUIAuditParamForList(Param(GUIAuditParams.MGUIMSG_TM_ALLASSOCIATIONS, "l"), "a", "a,b", true, 1);
        audit.addGUIAuditParam(Param(GUIAuditParams.MGUIAUDIT_PARAMS_FOLDER, "f"));
        audit.prune();

        Assert.Equal(2, audit.numParam());
        Assert.True(audit.IsAnyDiffAdded());
        audit.clear();
        Assert.Equal(0, audit.numParam());
    }

    [Fact]
    public void XmlDiffAddsAParamOnlyForAChange()
    {
        var helper = new XmlDiffManagedAuditHelperCppSharp();
        var audit = new EvGuiAuditCppSharp();
        int diffOnly = (int)XmlDiffComparisonOptions.AUDITDATADIFFONLY;
        int addOrRemove = (int)XmlDiffComparisonOptions.AUDITDATAADDITIONORREMOVAL;

        Assert.Equal(0, helper.AuditData(11, 5, "<a/>", "<a/>", audit, diffOnly, ""));
        Assert.Equal(0, helper.AuditData(11, 5, "<a/>", "<b/>", audit, addOrRemove, ""));
        Assert.Equal(1, helper.AuditData(11, 5, "", "<b/>", audit, addOrRemove, ""));
        Assert.Equal(1, helper.AuditData(12, 5, "<a/>", "<b/>", audit, diffOnly, ""));

        Assert.Equal(12, audit.GetAuditOpMessageId());
        Assert.Equal(2, audit.numParam());
        Assert.True(audit.IsAnyDiffAdded());
    }
}
