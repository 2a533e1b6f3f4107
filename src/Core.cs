using System;

/// <summary>
/// The coin ticker's state: money_timer counts to 0.333 s, then money_flag lets the rolls begin.
/// </summary>
public class Core
{
    public static bool money_flag;
    public static float money_timer;
}
