/*
 * Shows or hides dialog objects and their children by index into DialogsList; an index outside the
 * array throws.
 */
using UnityEngine;

public class DialogueBoxesInteraction : MonoBehaviour {
	
	public GameObject[] DialogsList;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	public void LoadDialogScreen(int index)
	{
		DialogsList[index].SetActiveRecursively(true);	
	}
	
	public void UnLoadDialogScreen(int index)
	{
		DialogsList[index].SetActiveRecursively(false);	
	}
	
	/// <summary>
	/// Does the same as LoadDialogScreen, under the name other scripts send by message.
	/// </summary>
	public void LoadMenu(int index)
	{
		LoadDialogScreen(index);
	}
	
	public void UnLoadMenu(int index)
	{
		UnLoadDialogScreen(index);
	}
}
