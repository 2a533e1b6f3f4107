/*
 * Scales this object once at start to fit the screen. Height is 0.216 times the main camera's
 * orthographic size, width is that height times the aspect ratio, and y is cut to 90 percent. For
 * example, size 5 at 1920x1080 gives a scale of (1.92, 0.972, 0.1).
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class resizejs : MonoBehaviour
{
    //这是设置游戏界面大小的，完全依据手机屏幕大小来确定
    //设置脚本在游戏刚开始渲染的时候执行一次
    public virtual void Start()
    {
        //获取相机的orthographicSize
        float cameray = Camera.main.orthographicSize;
        //设置高度
        float worldScreenHeight= cameray*0.216f;
        //设置宽度
        float worldScreenWidth = worldScreenHeight * Screen.width / Screen.height;
        //设置宽高
        transform.localScale = new Vector3(worldScreenWidth, 0.9f*worldScreenHeight, 0.1f);
    }
    //设置脚本在游戏中一直获取每一帧
    public virtual void Update()
    {
    }
    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {
    }
    
}
