/*
 * Keeps this object alive across scene loads and, on its first Update, plays the assigned clip
 * once through the AudioSource on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    //这个脚本专门为加载界面设计主要是不会销毁GameObject，播发音乐
    public AudioClip sound;
    /// <summary>
    /// Set after the first play so later frames skip PlayOneShot.
    /// </summary>
    bool played = false;
    //设置脚本在游戏刚开始渲染的时候执行一次
    public virtual void Start()
    {
        //这个函数实现不会销毁GameObject
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }
    //设置脚本在游戏中一直获取每一帧
    public virtual void Update()
    {
        if (!this.played)
        {
            //AudioSource函数是设置播放音乐
            this.GetComponent<AudioSource>().PlayOneShot(this.sound);
            this.played = true;
        }
    }
    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {
        
    }


}
