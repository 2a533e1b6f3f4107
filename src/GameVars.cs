using System;

/// <summary>
/// The game's shared values, starting at those of a new game. This map is North America; taking its
/// three strongholds moves on to 非洲.
/// </summary>
public class GameVars
{
    public static int testingcont;
    public static string kontinent = "北美";
    public static string[] hack_txt_array = BuildHackText();
    // The player's efficiency; the odds of an attack are Efficiency divided by the target's pcs_eff.
    public static int Efficiency = 5;
    public static string txt_award = string.Empty;
    public static string txt_NOTaward = string.Empty;
    public static int boss_n_def;
    public static int bosslevel;
    public static int numberofchar = 1;
    // The names of characters 1 and 2.
    public static string stringToEdit = string.Empty;
    public static string stringToEdit1 = string.Empty;
    // The money of characters 1 and 2.
    public static int money;
    public static int money1;
    public static int loadingbar;
    public static int loadingbar1;
    public static int coin;
    public static int money_chance;
    public static int Num_Infected;

    // 50 lines of intrusion console text, the phrases taken in turn.
    private static string[] BuildHackText()
    {
        string[] phrases = { "扫描端口", "连接代理", "绕过防火墙", "破解密码", "提升权限", "读取数据库", "下载文件", "清除日志", "植入后门", "断开连接" };
        string[] lines = new string[50];
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = "> " + phrases[i % phrases.Length] + " ... " + (i * 2) + "%";
        }
        return lines;
    }
}
