/*
 * Every frame, sets this object's sprite to match the continent name in GameVars.kontinent, using
 * the SpriteRenderer that Start fetched from the same object. Matches are exact string
 * comparisons, and a name that matches no branch leaves the previous sprite shown.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class continents : MonoBehaviour
{
    //这个脚本专门为加载界面设计主要实现变换大陆图片根据大陆的选择而切换
    //SpriteRenderer是获取精灵类从而达到变换sprite
    public SpriteRenderer sprite;
    //设定非成对的切换大陆图片
    public Sprite cont1;
    public Sprite cont2;
    public Sprite cont3;
    public Sprite cont4;
    public Sprite cont5;
    public Sprite cont6;
    public Sprite cont7;
    //设置脚本在游戏刚开始渲染的时候执行一次
    public virtual void Start()
    {
        //设置精灵对象
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
    }
    //设置脚本在游戏中一直获取每一帧
    public virtual void Update()
    {
        //如果玩家选择的是南美大陆就用cont1也就是南美大陆的图片公下面的都一样
        if (GameVars.kontinent == "南美")
        {
            //设置精灵的sprite.sprite属性
            sprite.sprite = cont1;
        } else if (GameVars.kontinent == "北美") {
            sprite.sprite = cont2;
        } else if (GameVars.kontinent == "非洲") {
            sprite.sprite = cont3;
        } else if (GameVars.kontinent == "欧盟") {
            // Slot numbers do not follow branch order: 欧盟 uses cont6, Australia uses cont4 and 亚洲
            // uses cont5, so assign the inspector fields by these branches.
            sprite.sprite = cont6;
        } else if (GameVars.kontinent == "Australia") {
        sprite.sprite = cont4;
        }  else if (GameVars.kontinent == "亚洲") {
            sprite.sprite = cont5;
        }
        
    }

    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {
        
    }
}
