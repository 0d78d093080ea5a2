namespace EvExternalCppSharp.Tests;

public class RestoreTests
{
    [Fact]
    public void PassphraseIsSentForAKnownTaskWithoutItsText()
    {
        var restore = new RestoreObjectApiManagedCppSharp();

        Assert.True(restore.sendPassPhraseToArMgrCS("open sesame", 5501));
        var line = Assert.Single(StandIn.Outbox("RestoreObjectApiManaged_sendPassPhraseToArMgrCS", "taskId=5501 "));
        Assert.EndsWith("passphraseLength=11", line);
        Assert.DoesNotContain("sesame", line);

        Assert.False(restore.sendPassPhraseToArMgrCS("open sesame", 0));
        Assert.False(restore.sendPassPhraseToArMgrCS("", 5502));
        Assert.Empty(StandIn.Outbox("RestoreObjectApiManaged_sendPassPhraseToArMgrCS", "taskId=5502 "));
    }

    [Fact]
    public void LookupNeedsRelativeTimeIdsInOrder()
    {
        var restore = new RestoreObjectApiManagedCppSharp();
        var relTime = new RelativeTimeRstItemManaged();

        relTime.setRelativeTimeRstItem(3, 8);
        Assert.True(restore.LookupJobIdsForIndexFreeRst(relTime, 1, 1, 2, 3, 4, 5, 6));
        Assert.False(restore.LookupJobIdsForIndexFreeRst(relTime, 1, 1, 2, 0, 4, 5, 6));

        relTime.setRelativeTimeRstItem(8, 3);
        Assert.False(restore.LookupJobIdsForIndexFreeRst(relTime, 1, 1, 2, 3, 4, 5, 6));
    }

    [Fact]
    public void PreviewListsTheItemsSetForAJob()
    {
        var oracle = new OracleObjectApiManagedCppSharp(4);
        string error = "";

        Assert.False(oracle.doPreview(990001UL, "", true, 1, 2, 3, ref error));
        Assert.Equal("no restore items set for job 990001", error);

        Assert.True(oracle.setOracleSourcePath("/u01/data", 4, 990001, 1700000000UL));
        Assert.True(oracle.renameDB2TableSpaceItem("TS1=TS2", 4, 7, 990001, 1700000000UL));
        Assert.False(oracle.renameDB2TableSpaceItem("TS1=TS2", 4, 0, 990001, 1700000000UL));
        Assert.False(oracle.setOracleDiffDestinationItem("", 4, 990001, 1700000000UL));

        Assert.True(oracle.doPreview(990001UL, "", true, 1, 2, 3, ref error));
        Assert.Equal("preview of job 990001: sourcePath instance 4: /u01/data; renameDB2TableSpace instance 4: TS1=TS2", error);
        Assert.True(oracle.doClientPreview(990001, "", false, 1, 2, 22, 5, 6, 3, ref error));
        Assert.False(oracle.doClientPreview(0, "", false, 1, 2, 22, 5, 6, 3, ref error));
        Assert.Equal("unknown job 0", error);
    }

    [Fact]
    public void NasOptionCarriesTaskOptionsForAKnownClient()
    {
        var nas = new NasObjectApiManagedCppSharp();

        Assert.Equal(0x0000000500000003L, nas.convertNasOption(2, 9, 3, 5));
        Assert.Equal(3L, nas.convertNasOption(2, 0, 3, 5));
    }

    [Fact]
    public void AuxCopyEntityKeepsItsIds()
    {
        var entity = new AuxCopyEntityCppSharp(11, 22, 33);
        Assert.Equal((11, 22, 33), (entity.GetPolicyId(), entity.GetCopyId(), entity.GetEventId()));

        var empty = new AuxCopyEntityCppSharp();
        Assert.Equal((0, 0, 0), (empty.GetPolicyId(), empty.GetCopyId(), empty.GetEventId()));

        IntPtr list = empty.CreateNewAuxcopyEntityObjectList();
        Assert.NotEqual(IntPtr.Zero, list);
        Assert.Equal(IntPtr.Zero, empty.GetEntityAt(list, 0));
    }

    [Fact]
    public void QuotaLimitComesFromTheRegistryForListedSubclients()
    {
        StandIn.WriteRegistry("EdgeDriveQuota", "301 1073741824\n302 5\n");
        long limit = 0;

        Assert.True(new EvEdgeDriveQuotaCppSharp(301).getQuotaLimit(ref limit));
        Assert.Equal(1073741824L, limit);
        Assert.False(new EvEdgeDriveQuotaCppSharp(303).getQuotaLimit(ref limit));
    }
}
