/*
 * Checks that codes built by the CV_SubsystemCppSharp mask helpers decode back to their subsystem
 * number, identifier and low value, for a one-byte and a two-byte subsystem.
 */
namespace EvExternalCppSharp.Tests;

using static CV_SubsystemCppSharp;

public class SubsystemTests
{
    [Fact]
    public void OneByteSubsystemCodeRoundTrips()
    {
        uint code = EV_MASK(7);

        // The expected code holds the subsystem in its upper bits and 7 in its low bits.
        Assert.Equal(0x05000007u, code);
        Assert.Equal(EV_SSID, CV_SSID_UNSHIFT(code));
        Assert.Equal(EV_ID, CV_GETID(code));
        Assert.True(CV_CHECKID(code, EV_ID));
        // The subsystem number itself must not pass as the identifier.
        Assert.False(CV_CHECKID(code, EV_SSID));
        Assert.Equal(7u, CV_UNMASKID(code));
    }

    [Fact]
    public void TwoByteSubsystemCodeRoundTrips()
    {
        uint code = XMLSecurity_MASK(0x123);

        Assert.Equal(0x02560123u, code);
        Assert.Equal(XMLSecurity_SSID, CV_SSID_UNSHIFT(code));
        Assert.Equal(XMLSecurity_ID, CV_GETID(code));
        Assert.True(CV_CHECKID(code, XMLSecurity_ID));
        Assert.False(CV_CHECKID(code, SECURITY_ID));
        Assert.Equal(0x123u, CV_UNMASKID(code));
    }
}
