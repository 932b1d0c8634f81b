// An editor console hosts on a loopback port and an application console connects to it; they exchange
// a log, a command and the system info, each delivered by its side's Update.
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalneRia;
using UnityEngine;

// Finds a free loopback port, hosts an editor console on it and connects an application console,
// then drives both by calling their Update from this one thread. Handlers set flags that Pump
// polls, so sending begins once both connection events arrive or five seconds pass.
TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
probe.Start();
// Port 0 lets the OS pick any free port; stopping the probe frees it for the editor to bind.
int port = ((IPEndPoint)probe.LocalEndpoint).Port;
probe.Stop();

SConsoleNetwork editor = new SConsoleNetwork(SConsoleType.EDITOR);
SConsoleNetwork application = new SConsoleNetwork(SConsoleType.APPLICATION);
bool accepted = false, connected = false, systemInfo = false;
editor.delegateOnNetwokrEvent = e => { Console.WriteLine("editor event: " + e); accepted |= e == NetworkEventType.COMPLETE_ACCEPT_CLIENT; };
application.delegateOnNetwokrEvent = e => { Console.WriteLine("application event: " + e); connected |= e == NetworkEventType.COMPLETE_CONNECT_SERVER; };
editor.delegateOnReceiveLog = log => Console.WriteLine("editor got log: [{0}] {1} ({2}:{3})", log.logType, log.logContent, log.filePath, log.lineNumber);
editor.delegateOnReceiveSystemInfo = info => { systemInfo = true; Console.WriteLine("editor got system info: {0}, {1} processors, {2} MB", info.operatingSystem, info.processorCount, info.systemMemorySize); };
application.delegateOnReceiveCommand = command => Console.WriteLine("application got command: " + command);

void Pump(Func<bool> done)
{
    Stopwatch clock = Stopwatch.StartNew();
    // Ends on the condition or after 5000 ms with no error on timeout, and the 10 ms sleep keeps
    // the loop from spinning.
    while (!done() && clock.ElapsedMilliseconds < 5000)
    {
        editor.Update();
        application.Update();
        Thread.Sleep(10);
    }
}

editor.StartHost(port);
application.StartClient("127.0.0.1", port);
Pump(() => accepted && connected);

application.SendLog(LogType.Warning, "Low on memory", 1);
editor.SendCommand("spawn enemy");
editor.SendRquestSystemInfo();
// Only the system-info reply is awaited, so the log and command handlers may not have run by the
// time this returns.
Pump(() => systemInfo);

application.End();
editor.End();
Console.WriteLine("editor shut down: {0}, application shut down: {1}", editor.IsShoutDown(), application.IsShoutDown());
