using System;
using System.IO;

/// <summary>Drives scene Main the way the host does, and keeps what was logged.</summary>
public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        Console.SetOut(log);
        Host.Boot();
    }

    /// <summary>Runs host commands and gives back what they logged.</summary>
    protected string Run(params string[] commands)
    {
        int from = log.GetStringBuilder().Length;
        foreach (string command in commands) Host.Run(command);
        return log.ToString().Substring(from);
    }
}
