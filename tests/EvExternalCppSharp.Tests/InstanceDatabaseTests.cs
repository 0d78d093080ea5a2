namespace EvExternalCppSharp.Tests;

/// <summary>The instance focus is process-wide, so these tests run one after another in this class.</summary>
public class InstanceDatabaseTests
{
    [Fact]
    public void SettingsFollowTheFocusedInstance()
    {
        StandIn.WriteRegistry("Instance001", "instance Instance001\nuser sqluser\npassword sqlpass\nexecUser execuser\nexecPassword execpass\nauthType 1\n");
        StandIn.WriteRegistry("Instance002", "instance Instance002\nuser other\npassword otherpass\nexecUser otherexec\nexecPassword otherexecpass\nauthType 0\n");
        var database = new CVPI_DataBaseCppSharp();

        CVPI_FocusCppSharp.setFocus("Instance001");
        Assert.Equal("Instance001", CVPI_FocusCppSharp.getFocus());
        Assert.Equal("Instance001", database.getInstance());
        Assert.Equal(("sqluser", "sqlpass"), (database.getSQLUserName(), database.getSQLPassword()));
        Assert.Equal(("execuser", "execpass"), (database.getSQLExecUserName(), database.getSQLExecPassword()));
        Assert.True(database.isWindowsAuthentication());

        CVPI_FocusCppSharp.setFocus("Instance002");
        Assert.Equal("Instance002", database.getInstance());
        Assert.Equal(("other", "otherexec"), (database.getSQLUserName(), database.getSQLExecUserName()));
        Assert.False(database.isWindowsAuthentication());
    }

    [Fact]
    public void InstanceWithoutRegistryFileGivesEmptySettings()
    {
        StandIn.WriteRegistry("Instance003", "instance Instance003\nuser sqluser\nauthType 1\n");
        var database = new CVPI_DataBaseCppSharp();
        CVPI_FocusCppSharp.setFocus("Instance003");
        Assert.Equal("sqluser", database.getSQLUserName());

        CVPI_FocusCppSharp.setFocus("NoSuchInstance");
        Assert.Equal("", database.getInstance());
        Assert.Equal("", database.getSQLUserName());
        Assert.Equal("", database.getSQLExecPassword());
        Assert.False(database.isWindowsAuthentication());
    }
}
