/*
 * Play's static constructor runs once per test process, so every test shares one game server, one
 * server list and one log of the server's output. Login, Enter and OpenCreateRole each build on
 * the one before, and Until waits through Scene.Run for a condition. Parallel runs are off because
 * the scene, input and log are static.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the server stand-in on a free loopback port, points the server list at it, and plays the login scene.
static class Play
{
    public static readonly int port;
    static readonly List<string> log = new List<string>();

    static Play()
    {
        // Port 0 asks the system for a free port, which is read back and released for the server
        // to bind.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Process server = Process.Start(new ProcessStartInfo("dotnet", "GameServer.dll " + port + " --ban banned") { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory });
        // Output arrives on another thread, so the log is locked here and in Count.
        server.OutputDataReceived += (s, e) => { lock (log) log.Add(e.Data); };
        server.BeginOutputReadLine();
        AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
        string list = Path.GetTempFileName();
        // Both entries point at the same server; only their status differs, 1 and -1.
        File.WriteAllText(list, "[{\"name\":\"A\",\"status\":1,\"ip\":\"127.0.0.1\",\"port\":" + port + "},{\"name\":\"B\",\"status\":-1,\"ip\":\"127.0.0.1\",\"port\":" + port + "}]");
        Environment.SetEnvironmentVariable("SERVER_LIST", list);
        // Waits for the server's listening line; the result is not checked.
        Until(() => Count("listening on 127.0.0.1:" + port) == 1);
    }

    public static int Count(string line) { lock (log) return log.FindAll(l => l == line).Count; }

    public static bool Until(Func<bool> done) { return Scene.Run(5, done); }

    public static T Get<T>(string name) where T : Component { return Scene.Find(name).GetComponent<T>(); }

    public static void Login(string account)
    {
        Scene.Build();
        Scene.Run(0);
        Scene.Type("txtAccount", account);
        Scene.Click("btnLogin");
        Scene.Run(0);
    }

    public static void Enter(string account)
    {
        Login(account);
        Scene.Click("btnEnter");
    }

    public static void OpenCreateRole(string account)
    {
        Enter(account);
        // A non-empty value means the panel is open with its random name filled in.
        Assert.True(Until(() => Scene.Find("txtInput") != null && Get<UIInput>("txtInput").value != ""));
    }
}
