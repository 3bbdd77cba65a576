using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigTests
{
    [Fact]
    public void ValueSurvivesRestart()
    {
        Config.FileName = "CONFIGS\\Test_restart.ini";
        Config.useProfiles = false;
        Config.Open();
        Config.WriteValue("S", "k", 12.5);
        Config.FileName = "CONFIGS\\Other.ini";
        Config.Open();
        Assert.Equal("", Config.ReadValue("S", "k"));
        Config.FileName = "CONFIGS\\Test_restart.ini";
        Config.Open();
        Assert.Equal(12.5, Config.ReadDoubleValue("S", "k", 0));
    }
}
