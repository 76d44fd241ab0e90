/*
 * Start snaps the object to the screen's bottom-left corner (type 1) or bottom-right corner (type
 * 2), 8 units in front of the MainCamera-tagged camera; any other type leaves it where it is.
 */
using UnityEngine;

public class bord : MonoBehaviour
{
    public int type;
    private Camera cam;  // 摄像机组件

    public virtual void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (type == 1)	//左则边框
            transform.position = cam.ScreenToWorldPoint(new Vector3(0, 0, 8));
        else if (type == 2)	//右则边框
            transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
    }
}
