namespace EvExternalCppSharp.Tests;

using Capability = EvSecurityCheckManaged.Capability;
using RstOverwriteFlags = EvSecurityCheckManaged.RstOverwriteFlags;

public class SecurityTests
{
    const int Admin = 1, User = 7;

    [Fact]
    public void ChecksGrantTheAdministratorAndRecordWhatTheyChecked()
    {
        using var security = new EvSecurityCheckManagedCppSharp(1033);

        Assert.True(security.canBackup(Admin, 2, 3, 4, 5, 6, 7));
        Assert.Equal((int)Capability.SEC_BACKUP, security.getLastCapabilityId());
        Assert.Equal("user 1 commcell 2 capability 12 granted", security.getResponseString());

        Assert.False(security.canRestore(User, 2, 3, 4, 5, 6, 8, 7, true, false, false, ""));
        Assert.Equal((int)Capability.SEC_RESTORE_OUTOF_PLACE, security.getLastCapabilityId());
        Assert.Equal("user 7 commcell 2 capability 22 denied", security.getResponseString());

        Assert.True(security.canRunVMe("admin", 2, 3, 4, 5, 6));
        Assert.False(security.canRunVMe("guest", 2, 3, 4, 5, 6));
    }

    [Fact]
    public void CanManageUsersUsesCommcellTwoAndStopsAtTheFirstDenial()
    {
        using var security = new EvSecurityCheckManagedCppSharp(1033u);

        Assert.True(security.canManageUsers(Admin));
        Assert.Equal((int)Capability.SEC_MANAGE_USER, security.getLastCapabilityId());
        Assert.Contains("commcell 2 ", security.getResponseString());

        Assert.False(security.canManageUsers(User));
        Assert.NotEqual((int)Capability.SEC_MANAGE_USER, security.getLastCapabilityId());

        Assert.True(security.canManageUser(User, User));
        Assert.True(security.canManageUser(Admin, User));
        Assert.False(security.canManageUser(User, Admin));
    }

    [Fact]
    public void CanOverwriteDataAnswersThreeWays()
    {
        using var security = new EvSecurityCheckManagedCppSharp(1033);

        Assert.Equal((int)RstOverwriteFlags.RST_TRUE, security.canOverwriteData(Admin, 2, 3, 13));
        Assert.Equal((int)RstOverwriteFlags.RST_FALSE, security.canOverwriteData(User, 2, 3, 13));
        Assert.Equal((int)RstOverwriteFlags.NOT_SUPPORTED, security.canOverwriteData(Admin, 2, 3, 0));
        Assert.Equal((int)Capability.SEC_CAT_RESTORE_OVERWRITE_DATA, security.getLastCapabilityId());
    }

    [Fact]
    public void EmailBecomesADomainLoginAndFailsWithoutAt()
    {
        using var security = new EvSecurityCheckManagedCppSharp(1033);
        string login = "jane.doe@example.org";
        Assert.True(security.getADUserInfoFromEmail(ref login));
        Assert.Equal("example.org\\jane.doe", login);

        string plain = "jane.doe";
        Assert.False(security.getADUserInfoFromEmail(ref plain));
        Assert.Equal("jane.doe", plain);
    }

    [Fact]
    public void UploadChecksFillTheirOutputs()
    {
        using var security = new EvSecurityCheckManagedCppSharp(1033);
        string staging = "", error = "";
        int clientId = 0, policyId = 0;
        Assert.True(security.canPerformOnDemandLMUpload(Admin, 2, 9, ref staging, ref clientId, ref policyId, ref error));
        Assert.Equal("staging/commcell2/template9", staging);
        Assert.Equal((2, 9), (clientId, policyId));

        staging = "kept";
        Assert.False(security.canPerformOnDemandLMUpload(User, 2, 9, ref staging, ref clientId, ref policyId, ref error));
        Assert.Equal("kept", staging);

        int validClient = -1, validJob = -1;
        Assert.False(security.canPerformWorkFlowFileUpload(Admin, 4, 5, 0, ref validClient, ref validJob));
        Assert.Equal((1, 0), (validClient, validJob));
        Assert.True(security.canPerformWorkFlowFileUpload(Admin, 4, 5, 6, ref validClient, ref validJob));
    }

    [Fact]
    public void EntityLevelChecksTellGrantDenialAndUnknownEntityApart()
    {
        using var security = new EvSecurityNewManagedCppSharp(1033);

        Assert.True(security.canEditSchedulePolicy(Admin, 40));
        Assert.Equal(0, security.EvSecurityNew_getErrorCode());
        Assert.Equal("user 1 schedule policy 40: granted", security.getResponseString());

        Assert.False(security.hasPermissionForUserOnEntity(3, User, 4, 40));
        int denied = security.EvSecurityNew_getErrorCode();

        Assert.False(security.canExecuteCustomReport(Admin, 0));
        int unknown = security.EvSecurityNew_getErrorCode();

        Assert.NotEqual(0, denied);
        Assert.NotEqual(0, unknown);
        Assert.NotEqual(denied, unknown);
        Assert.Equal("user 1 report 0: unknown entity", security.getResponseString());
    }

    [Fact]
    public void EntitySecurityIsAppliedOnlyWhenAllowed()
    {
        string response = "";
        Assert.Equal(0, new EntityPropertiespManagedCppSharp(Admin, 1033, false).setSecurityNew("<assoc/>", false, 3, 4, ref response));
        Assert.Equal("security set on entity 3:4: <assoc/>", response);

        var user = new EntityPropertiespManagedCppSharp(User, 1033, false);
        Assert.NotEqual(0, user.setSecurityNew("<assoc/>", false, 3, 4, ref response));
        Assert.Equal("user 7 may not set security on entity 3:4", response);
        Assert.Equal(0, user.setSecurityNew("<assoc/>", false, 3, 4, ref response, true));
        Assert.NotEqual(0, user.setSecurityNew("<assoc/>", false, 3, 0, ref response, true));
        Assert.Equal("unknown entity 3:0", response);
        Assert.NotEqual(0, user.setSecurity("client1", "", "", ref response));
        Assert.Equal("empty input", response);

        string error = "";
        Assert.Equal(0, user.AuthenticateAndLinkPelvevelId("jane", "secret", ref error));
        Assert.NotEqual(0, user.AuthenticateAndLinkPelvevelId("jane", "", ref error));
        Assert.Equal("empty password", error);
    }

    [Fact]
    public void LicenceIsAlwaysRefused()
    {
        var licence = new LicCSLManagedExternCppSharp();

        Assert.False(licence.ValidateLicense(2, 13));
        Assert.Equal(TaskMgrEvent.GUI_MSG_ENC_LICENSE_EXPIRED_LICENSE, licence.m_msgId);
    }
}
