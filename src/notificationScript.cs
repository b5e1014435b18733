/*
 * Shows the screen reached when the equipped gun is not enough for a chosen level, scaled from a
 * 2048x1536 reference layout. The suggestion PlayerPrefs flag selects between a buy-gun and
 * select-level pair of buttons (value 0) and a single change-gun button (any other value).
 * OnDestroy writes suggestion back to 0, so the next visit shows the buy view unless the flag is
 * set again before loading.
 */
using UnityEngine;

[System.Serializable]
public class notificationScript : MonoBehaviour
{
    private float originalWidth;
    private float originalHeight;
    private Vector3 scale;

    public GUISkin skin;
    public GameObject notification;
    public GUIStyle buyGun;
    public GUIStyle selectLevel;
    public GUIStyle changeGun;
    public GameObject sugestion;

    public notificationScript()
    {
        originalWidth = 2048f;
        originalHeight = 1536f;
    }

    public void Start()
    {
        // Marks in PlayerPrefs that this scene was entered.
        PlayerPrefs.SetInt("HeyZapCaller", 1);
    }

    public void Update()
    {

    }

    public void OnGUI()
    {
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        Matrix4x4 tmp = GUI.matrix;
        GUI.skin = skin;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // Only 0 shows the buy view; levelsScript writes 1 when a suitable gun is owned but not
        // equipped.
        if (PlayerPrefs.GetInt("suggestion") == 0)
        {
            // Activated on every GUI call while this branch holds, so the panel is shown whenever
            // the buy view is drawn.
            this.notification.SetActive(true);
            if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 400, scale.y + (originalHeight / 2) + 50, 776, 172), string.Empty, buyGun))
            {
                GameObject.Find("otherSounds").SendMessage("buttonHitSound");
                Application.LoadLevel("gunsInventoryScene");
            }
            if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 400, scale.y + (originalHeight / 2) + 220, 776, 172), string.Empty, selectLevel))
            {
                GameObject.Find("otherSounds").SendMessage("buttonHitSound");
                Application.LoadLevel("Levels");
            }
        }
        else
        {
            this.sugestion.SetActive(true);
            // Both buy-gun and change-gun lead to the same inventory scene; only the artwork
            // differs.
            if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 450, scale.y + (originalHeight / 2) + 100, 776, 200), string.Empty, changeGun))
            {
                GameObject.Find("otherSounds").SendMessage("buttonHitSound");
                Application.LoadLevel("gunsInventoryScene");
            }
        }
    }

    public void OnDestroy()
    {
        // Resetting here keeps a stale suggestion from carrying into the next notification visit.
        PlayerPrefs.SetInt("suggestion", 0);
    }
}
