/*
 * Starts loading gamePlayScene in the background when this object starts, and does not keep the
 * returned operation.
 */
using UnityEngine;

[System.Serializable]
public class LoadingScript : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void  Start (){
	print("LoadingScene yield wait End");
	Application.LoadLevelAsync("gamePlayScene");
	}
}
