namespace EvExternalCppSharp.Tests;

public class AdminTaskTests
{
    [Fact]
    public void KnownTaskMustRunWithANewEventId()
    {
        var admin = new AdminObjectApiManagedCppSharp();

        Assert.True(admin.doesAutoCopyTaskNeedToBeRun(12));
        int first = admin.getEventId();
        Assert.True(admin.doesContentIndexingTaskNeedToRun(13));
        Assert.True(admin.getEventId() > first);
        Assert.True(admin.doesAutoSnapBackupCopyTaskNeedToBeRun(3));
        Assert.True(admin.isValidSIDBVersion(1, 2));
    }

    [Fact]
    public void UnknownTaskNeedNotRunAndKeepsTheEventId()
    {
        var admin = new AdminObjectApiManagedCppSharp();
        Assert.True(admin.doesAutoCopyTaskNeedToBeRun(1));
        int eventId = admin.getEventId();

        Assert.False(admin.doesAutoCopyTaskNeedToBeRun(0));
        Assert.False(admin.doesContentIndexingTaskNeedToRun(-4));
        Assert.Equal(eventId, admin.getEventId());
        Assert.False(admin.isValidSIDBVersion(1, 0));
    }

    [Fact]
    public void ListOutputNamesTaskAndVerdictAndIsEmptyOnAFailedStatus()
    {
        var admin = new AdminObjectApiManagedCppSharp();

        Assert.Equal("<TaskList task=\"AutoCopy\" taskId=\"8\" verdict=\"run\"/>", admin.doesAutoCopyTaskNeedToBeRunWithOutputList(8));
        Assert.Equal("", admin.doesAutoCopyTaskNeedToBeRunWithOutputList(0));
        Assert.Equal("", admin.doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(0));
    }
}
