/*
 * Button handlers for the start menu. They show the story and mission panels, load scenes by name,
 * quit the application, or restart.
 */
using UnityEngine;

public class oMenu : MonoBehaviour {
	public GameObject historiaMenu;
	public GameObject missao;
	public GameObject menuIniciar;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void historia()
	{
		historiaMenu.SetActive (true);
	}
	public void iniciar()
	{
		missao.SetActive (true);
	}
	public void matriz()
	{
		Application.LoadLevel ("matriz");
	}
	public void um()
	{
		Application.LoadLevel ("zumbis - Cópia");
	}
	public void dois()
	{
		Application.LoadLevel ("medium");
	}
	public void tres()
	{
		Application.LoadLevel ("hard");
	}
	public void quatro()
	{
		Application.LoadLevel ("very hard");
	}
	public void retorno()
	{
		missao.SetActive (false);
	}
	public void quit()
	{
		Application.Quit();
	}
	public void restart()
	{
		// Undoes a frozen timeScale, such as the one left by the player's death or a pause, and
		// clears nPause.pauseLigado. Without this, the loaded menu scene would stay paused.
		Time.timeScale = 1;
		nPause.pauseLigado = 0;
		Application.LoadLevel ("inicial");
	}
}
