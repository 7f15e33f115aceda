/*
 * Sets this camera's viewport so the picture keeps a 5:3 proportion on the stored phone size and
 * leaves bands on the remaining sides. It also stores the band's offset and size in SharedObject2
 * for other code to read. It runs on Start and can be called again through SettingCameraRect.
 */
using UnityEngine;

public class ResetCameraRect : MonoBehaviour {

    int m_PerWidth = 5;
    int m_PerHeight = 3;

	// Use this for initialization
	void Start () {
        SettingCameraRect();
	}
	
    public void SettingCameraRect()
    {
        if( SharedObject2.GetInstance().m_FullScreen == true )
        {
            // Full-screen mode uses the whole viewport and leaves the stored offset and size as
            // they were.
            camera.rect = new Rect(0f, 0f, 1f, 1f);
        }
        else
        {
            Vector2 ViewRatio = new Vector2(SharedObject2.GetInstance().m_OriPhoneWidth / m_PerWidth, SharedObject2.GetInstance().m_OriPhoneHeight / m_PerHeight);

            // For a 640x960 screen, 128 < 320, so the band height is 0.6*640/960 = 0.4 and the
            // offset is (1-0.4)/2 = 0.3, giving the rect (0, 0.3, 1, 0.4).
            if (ViewRatio.x < ViewRatio.y)
            {
                float ViewWidth = ((float)m_PerHeight / (float)m_PerWidth) * SharedObject2.GetInstance().m_OriPhoneWidth / SharedObject2.GetInstance().m_OriPhoneHeight;
                float Offset = (1.0f - ViewWidth) * 0.5f;

                SharedObject2.GetInstance().m_ViewPortX = Offset;
                SharedObject2.GetInstance().m_ViewPortY = ViewWidth;

                camera.rect = new Rect(0.0f, Offset, 1.0f, ViewWidth);
            }
            else if (ViewRatio.x > ViewRatio.y)
            {
                float ViewHeight = ((float)m_PerWidth / (float)m_PerHeight) * SharedObject2.GetInstance().m_OriPhoneHeight / SharedObject2.GetInstance().m_OriPhoneWidth;
                float Offset = (1.0f - ViewHeight) * 0.5f;

                SharedObject2.GetInstance().m_ViewPortX = Offset;
                SharedObject2.GetInstance().m_ViewPortY = ViewHeight;

                camera.rect = new Rect(Offset, 0.0f, ViewHeight, 1f);
            }
            else
            {
            }
        }
    }
}
