using System;

/// <summary>The start: scene 0 is registered with the stand-in host, which plays the device commands read from standard input.</summary>
public static class Program
{
    public static void Main()
    {
        Scene.Setup();
        StandIn.Host.Run(Console.In);
    }
}
