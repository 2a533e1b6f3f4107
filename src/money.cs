/*
 * Each frame, sets the coin chance to GameVars.Num_Infected / 70, clamped to 5..100, so 700
 * infected gives 10. Once Core.money_flag is true, it adds one to GameVars.money whenever
 * Functions.Rand(0, 100) is at most that chance.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class money : MonoBehaviour
{
    //本脚本是为了设置金币波动概率的脚本
    //设置脚本在游戏刚开始渲染的时候执行一次
    public virtual void Start()
    {
        
        // Keeps this object through scene loads so the coin roll continues in later scenes.
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }
    //设置脚本在游戏中一直获取每一帧
    public virtual void Update()
    {
        //金币的概率为感染病人数/70
        GameVars.money_chance = GameVars.Num_Infected / 70;
        //如果金币的概率大于100
        if (GameVars.money_chance > 100)
        {
            //设置金币的概率为100
            GameVars.money_chance=100;
        }//如果金币的概率小于5
        else if (GameVars.money_chance < 5) {
            //设置金币的概率为5
            GameVars.money_chance = 5;
        }
        //Core设全局变量，通过.来调用其总内部内容
        if (!Core.money_flag)
        {
            //Time.deltaTime是一种让系统随着时间波动的函数，当我们保存变量的时候，又有一种取决于电脑运行的速度不同也不同
            Core.money_timer += 1 * Time.deltaTime;
            //如果时间这个全局变量大于0.333
            if (Core.money_timer > 0.333f)
            {
                //就使flag全局变量为真
                Core.money_flag = true;
                // Frame time builds up in Core.money_timer until it passes 0.333 seconds. It then
                // raises the flag and restarts at zero. While the flag stays true, the timer stops
                // advancing and a roll happens every frame.
                Core.money_timer = 0;
            }
        }
        //money_flag为真并且随机数不大于金币概率时金币加1
        if (Core.money_flag && Functions.Rand(0, 100) <= GameVars.money_chance)
            GameVars.money++;//金币加1
    }
    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {
        
    }
}
