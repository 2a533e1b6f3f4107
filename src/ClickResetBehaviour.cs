using UnityEngine;

[System.Serializable]
public class ClickResetBehaviour : MonoBehaviour
{
    /// <summary>
    /// Unity calls this on mouse press over this object's collider.
    /// </summary>
    public void OnMouseDown()
    {
        bool expected = true;
        if (ClickState.SA_flag0 == expected)
        {
            ClickState.clicked_NA = 0;
        }
    }
}
