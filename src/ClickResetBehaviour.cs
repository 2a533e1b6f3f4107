using UnityEngine;

[System.Serializable]
public class ClickResetBehaviour : MonoBehaviour
{
    // The target, 0 to 14, that this object stands for.
    public int index = 0;

    /// <summary>
    /// Unity calls this on mouse press over this object's collider.
    /// </summary>
    public void OnMouseDown()
    {
        if (HackingMinigame.SA_flag0)
        {
            HackingMinigame.clicked_NA = index;
        }
    }
}
