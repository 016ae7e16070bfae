/*
 * Lets the player turn a model about its vertical axis by dragging. A press casts a ray from the
 * Main Camera, and the drag frames that follow turn the model only if the ray hit this object's
 * own collider, which Start adds. The angle is offset by 180 degrees, which matches the rest pose
 * set by reset.
 */
using UnityEngine;

public class ModelRotation:MonoBehaviour
{
    private Camera camera;		// 资源包中创建的摄像机    
    private RaycastHit hit;		// 射线控制
    private bool hitPlayer;		// 是否碰到角色 改变角色的朝向
    private float newx;		// 鼠标位置的改变量
    private Touch tTouch ;

    void Start()
    {
        var collider = NGUITools.AddWidgetCollider(gameObject);
        collider.center = new Vector3(0, 0, -10);
        collider.size = new Vector3(100, 200, 0);
        camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        
    }

    private void RayControl()		// 射线控制     
    {
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))	 //射线碰撞到物体
        {
            if (hit.collider != null && hit.collider.gameObject == gameObject)		// 射线碰撞到物体的时候，为了不出现鼠标点击拖拽任意地方改变角色朝向的情况，然后进行相应改变
            {
                hitPlayer = true;
            }
            else
            {
                hitPlayer = false;
            }
        }
        else
        {
            hitPlayer = false;
        }


    }

    private int rotationY = 0;

    public void reset()
    {
        rotationY = 0;
        transform.localEulerAngles = new Vector3(0, 180, 0);
    }
	void Update () 
    {        
        

        if (Input.GetMouseButtonDown(0)) RayControl(); // 如果点击鼠标 调用射线控制
        if (hitPlayer && Input.GetMouseButton(0)) // 如果碰到角色  而且你按住鼠标左键不动
        {
            float ix = Input.GetAxis("Mouse X");
            if (ix > 0)
            {
                // Only the sign of the mouse delta counts, so the model always turns 5 degrees per
                // frame. At the wrap, 0 minus 5 gives -5, which is reset to 360, and 360 plus 5
                // gives 365, which is reset to 0.
                rotationY -= 5;
                if (rotationY < 0) rotationY = 360;
            }
            else if (ix < 0)
            {
                rotationY += 5;
                if (rotationY > 360) rotationY = 0;
            }
            transform.localEulerAngles = new Vector3(0, rotationY+180, 0);        // 根据朝向和鼠标移动方向 对角色进行相应方向的旋转
        }
    }
}
