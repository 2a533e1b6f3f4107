using System;
using UnityEngine;

/// <summary>
/// The game's shared rules: rolls, and the reward or penalty of an attack for the current character.
/// </summary>
public class Functions
{
    // A whole number from min to max, both ends included.
    public static int Rand(int min, int max)
    {
        return UnityEngine.Random.Range(min, max + 1);
    }

    // 100 money for the current character and 1 Efficiency, for the experience and knowledge gained.
    public static void Give_Reward()
    {
        AddMoney(100);
        GameVars.Efficiency++;
        GameVars.txt_award = "\n获得 100 $，经验和知识使效率 +1";
        GameVars.txt_NOTaward = string.Empty;
    }

    // The current character loses 50 money.
    public static void Give_Penalty()
    {
        AddMoney(-50);
        GameVars.txt_NOTaward = "\n损失 50 $";
    }

    // money is character 1's and money1 character 2's.
    private static void AddMoney(int amount)
    {
        if (GameVars.numberofchar == 1)
        {
            GameVars.money += amount;
        }
        else if (GameVars.numberofchar == 2)
        {
            GameVars.money1 += amount;
        }
    }
}
