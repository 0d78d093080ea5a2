namespace EvExternalCppSharp.Tests;

using static CVJobClientManagedCppSharp;
using static JMDropJobStatsCppSharp;

public class JobTests
{
    [Fact]
    public void JobClientReportsProgressAndCompletes()
    {
        var client = new CVJobClientManagedCppSharp();
        Assert.True(client.initialize("cs01", 880001, (int)CVS_PLATFORMTYPE.CVS_PT_MA, "token"));
        client.setFilesToXfer(10);
        client.addFilesXferred(IntPtr.Zero, 3);
        client.addFilesXferred(IntPtr.Zero, 4);
        client.putParamForInt(5);
        client.putParamForCharPtr("file.txt");
        client.putParamForChar('x');

        bool fatal = true;
        Assert.True(client.updateInfo(IntPtr.Zero, true, ref fatal));
        Assert.False(fatal);
        Assert.Single(StandIn.Outbox("CVJobClientManaged_updateInfo", "jobId=880001 ", "files=7/10", "params=5,file.txt,x"));
        Assert.True(client.setPendingCause(IntPtr.Zero, 42));
        Assert.True(client.complete(CV_JOB_STATUS.JMSUCCESS, CV_JOB_STATUS_FOR.JOB, 0, CVPendingCause.NOCAUSE));
    }

    [Fact]
    public void ControlClientAnswersFromInit2AndGivesNeutralControllerAnswers()
    {
        var client = new CVJobClientManagedCppSharp();
        Assert.Equal(0, client.getRegistrationType());
        Assert.False(client.Init2(0, "cs01", CV_JOB_CONTROL_FLAGS.CONTROL, CVS_PLATFORMTYPE.CVS_PT_QCMD, "t", "cn"));
        Assert.True(client.Init2(5, "cs01", CV_JOB_CONTROL_FLAGS.PIPELINE, CVS_PLATFORMTYPE.CVS_PT_QCMD, "t", "cn"));

        Assert.Equal((int)CV_JOB_CONTROL_FLAGS.PIPELINE, client.getRegistrationType());
        Assert.True(client.isSingleThreaded());
        client.setVerboseLevel((int)verboselevel.full);
        Assert.Equal((int)verboselevel.full, client.getVerboseLevel());
        Assert.False(client.checkQuitFlag());
        Assert.False(client.ignoreQuitFlag());
        Assert.Equal((int)CVJobCntlOp.NO_OP, client.getJMControlOperation());
        Assert.True(client.finishedWorkWithoutExit(100));
    }

    [Fact]
    public void UninitializedBackupClientCannotCompleteOrReport()
    {
        var client = new CVJobClientManagedCppSharp();
        Assert.False(client.initialize("", 5, 0, "t"));
        Assert.False(client.initialize("cs01", 0, 0, "t"));

        bool fatal = false;
        Assert.False(client.updateInfo(IntPtr.Zero, false, ref fatal));
        Assert.True(fatal);
        Assert.False(client.complete(CV_JOB_STATUS.FAIL, CV_JOB_STATUS_FOR.PHASE, 1, CVPendingCause.APPFAILURE));

        Assert.True(client.Init2(5, "cs01", CV_JOB_CONTROL_FLAGS.CONTROL, CVS_PLATFORMTYPE.CVS_PT_CS, "t", "cn"));
        Assert.False(client.complete(CV_JOB_STATUS.FAIL, CV_JOB_STATUS_FOR.PHASE, 1, CVPendingCause.APPFAILURE));
    }

    [Fact]
    public void ActivityIsEnabledOnlyForNamedTypesAndKnownEntities()
    {
        var activity = new JMActivityCtrlCppSharp();

        Assert.True(activity.IsServerEnabled(JMActivityCtrlCppSharp.CV_ACTIVITY_TYPE.BKPACTIVITY));
        Assert.True(activity.IsServerEnabled(JMActivityCtrlCppSharp.CV_ACTIVITY_TYPE.INFOMGMTACTIVITY));
        Assert.False(activity.IsServerEnabled((JMActivityCtrlCppSharp.CV_ACTIVITY_TYPE)22));
        string error = "";
        Assert.Equal(1, activity.IsBkpActivityEnabledForEntity(3, "sc", 4, "client", 13, ref error));
        Assert.Equal(0, activity.IsBkpActivityEnabledForEntity(0, "sc", 4, "client", 13, ref error));
        Assert.Equal("unknown subclient", error);
    }

    [Fact]
    public void JobManagerQueriesFollowTheirInput()
    {
        var jm = new JMManagedDBForJMCppSharp();

        Assert.True(jm.areJobsRunningForAgentLessPolicy(9, true));
        Assert.False(jm.areJobsRunningForAgentLessPolicy(0, false));
        Assert.Equal(40302, jm.getPriorities(2, 4, 3, 2));
        Assert.Equal(0, jm.getPriorities(2, 0, 3, 2));
        Assert.Equal(4003, jm.GetJmOperationType(4, 3, 77));
        Assert.Equal(-1, jm.GetJmOperationType(4, 3, 0));
    }

    [Fact]
    public void ActivityLevelsComeFromTheRegistry()
    {
        var jm = new JMManagedDBForJMCppSharp();
        int current = 0, high = 0, low = 0;

        StandIn.WriteRegistry("JobManager", "currentActivityLevel 50\nhighWaterMark 90\nlowWaterMark 10\n");
        Assert.True(jm.GetJobActivityLevelSettings(ref current, ref high, ref low));
        Assert.Equal((50, 90, 10), (current, high, low));

        StandIn.DeleteRegistry("JobManager");
        Assert.False(jm.GetJobActivityLevelSettings(ref current, ref high, ref low));
    }

    [Fact]
    public void DroppedJobStatsAreSentUnlessInitiatorOrTaskIsMissing()
    {
        var stats = new JMDropJobStatsCppSharp();

        Assert.True(stats.createBkpStats(CV_Initiated_From.SCHEDINITIATED, 771, 1, 880002, 13, 1700000000, CVJob_Submit_Error.OPWINDOWDISABLED, "window"));
        Assert.Single(StandIn.Outbox("CVDroppedBkpStatsCreateStats", "kind=backup", "taskId=771 ", "jobId=880002 ", "backupLevel=1 ", "appId=13 ", "error=9 ", "reason=window"));
        Assert.True(stats.createAdmStats(CV_Initiated_From.GUIINITIATED, 772, 880003, 0, 4, CVJob_Submit_Error.JOBNOTALLOWED, "no"));
        Assert.Single(StandIn.Outbox("CVDroppedAdminStatsCreateStats", "kind=admin", "taskId=772 ", "opType=4 "));

        Assert.False(stats.createRstStats(CV_Initiated_From.CVINITIATEDFROM_ERROR, 773, 880004, 0, CVJob_Submit_Error.INITERROR, "init"));
        Assert.False(stats.createRstStats(CV_Initiated_From.THIRDPARTY, 0, 880004, 0, CVJob_Submit_Error.INITERROR, "init"));
        Assert.Empty(StandIn.Outbox("CVDroppedRstStatsCreateStats", "jobId=880004 "));
    }

    [Fact]
    public void JobIdResponseIsSent()
    {
        new EvJobIdReturnManagedCppSharp(660001).SendResponse(880005, 2, 99UL, "", "sub");

        Assert.Single(StandIn.Outbox("EvJobIdReturnManaged_SendResponse", "seqNum=660001 ", "jobId=880005 ", "taskType=2 ", "taskId=99 ", "subscription=sub"));
    }

    [Fact]
    public void WorkQueueRequestsGoOutForKnownClientsOnly()
    {
        var queue = new WorkQueueRequestManagedCppSharp();

        Assert.True(queue.SubmitWorkQueueRequestManaged(WorkToken.WORKTOKEN_LOGFILES, 0, 31, "<submit id=\"q1\"/>"));
        Assert.Single(StandIn.Outbox("WorkQueueRequestManaged_SubmitWorkQueueRequestManaged", "clientGroupId=31 ", "<submit id=\"q1\"/>"));
        Assert.True(queue.SendWorkQueueMessageManaged("<send id=\"q2\"/>", 32, (int)WorkToken.WORKTOKEN_OSC));
        Assert.Single(StandIn.Outbox("WorkQueueRequestManaged_SendWorkQueueMessageManaged", "token=4 ", "clientId=32 ", "<send id=\"q2\"/>"));

        Assert.False(queue.SubmitWorkQueueRequestManaged(WorkToken.WORKTOKEN_CONFIG, 0, 0, "<submit id=\"q3\"/>"));
        Assert.False(queue.SendWorkQueueMessageManaged("", 32, 1));
        Assert.Empty(StandIn.Outbox("WorkQueueRequestManaged_SubmitWorkQueueRequestManaged", "q3"));
    }

    [Fact]
    public void WorkflowRequestIsAnsweredForAKnownClient()
    {
        var workflow = new AppMgrCppSharp.WorkflowControlerManagedCppSharp();

        string xml = "<Execute workflow=\"w\"/>";
        Assert.Equal(0, workflow.SendWorkflowRequest(6, ref xml));
        Assert.Equal("<WorkflowResponse clientId=\"6\"><Execute workflow=\"w\"/></WorkflowResponse>", xml);

        xml = "<Execute workflow=\"w\"/>";
        Assert.NotEqual(0, workflow.SendWorkflowRequest(0, ref xml));
        Assert.Equal("<WorkflowResponse errorCode=\"1\" errorMessage=\"unknown client 0\"/>", xml);
    }
}
