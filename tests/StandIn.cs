using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The stand-in server that test.sh starts, and the seeded account.</summary>
static class StandIn
{
    public static readonly string Server = Environment.GetEnvironmentVariable("STANDIN_SERVER") ?? "127.0.0.1:8090";
    public static readonly string Data = Environment.GetEnvironmentVariable("STANDIN_DATA") ?? "";
    public const string User = "10001", Staff = "管理员", Password = "888888";

    /// <summary>Signs the seeded staff member in and creates the business objects, as the start does.</summary>
    public static void SignIn()
    {
        string err = "";
        Assert.True(Main.Program.SignIn(Server, User, Staff, Password, ref err), err);
        ClassLibraryData.ClassStaticData.InitStaticObject();
    }
}
