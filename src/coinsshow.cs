/*
 * Draws the current GameVars.coin value as a label on each GUI pass. The font size is 4 percent of
 * screen height, and the box's position and size are fractions of the screen, so the label scales
 * with resolution.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class coinsshow : MonoBehaviour
{
    //这个脚本专门为显示金币的，作用为实时显示全局函数金币的价值
    //ui的样式
    public GUIStyle text;
    //设置脚本在游戏刚开始渲染的时候执行一次
    public virtual void Start()
    {
    }
    //设置脚本在游戏中一直获取每一帧
    public virtual void Update()
    {
        
    }
    //OnGUI函数用来存放UI的东西，里面可设置UI的样式
    public virtual void OnGUI()
    {
        //都是获取高度和宽度设置字体大小许多地方都通用
        text.fontSize = (int)(Screen.height * 0.04f);
        //GUI类专门对UI操作用来显示剩余金币
        //Rect类是用来设置UI的大小用精灵的单位
        GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.13f, Screen.height * 0.11f), "剩余金币" + GameVars.coin, text);
    }

    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {
        
    }
}
