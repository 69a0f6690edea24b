/*
 * Does the same per-level material setup as the local loader, except that the board's alpha map is
 * downloaded over HTTP instead of read from Resources. Start runs as a coroutine and waits for the
 * download before touching any material, so materials keep their previous textures until it
 * finishes. The player and board objects are found before the wait, so Update can use them at
 * once, but brettAO and schaleAO stay null until the download completes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class LoadTextureFromAssets_WWW : MonoBehaviour {
	
	private int level;

	public Material brett;
	public Material brettOhneProjection;
	public Material schale;
	public Material wandDuenn;
	public Material wandFett;
	public Material wandAussen;
	public Material aoProjector;
	
	private GameObject player;
	private GameObject brettGeo;
	
	private Texture brettAO;
	private Texture schaleAO;
	private Texture wallOutsideAO;
	
	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, which is what allows the yield
	/// on the download.
	/// </summary>
	public IEnumerator Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		brettGeo = GameObject.FindGameObjectWithTag("brett");
		level = Application.loadedLevel;

		
		// The file name follows the same alpha_<level> pattern as the Resources version, e.g.
		// level 4 requests alpha_4.png.
		string alphaURL = "http://assets.example/images/labyrinth20/alpha_"+level+".png";
		WWW alpha = new WWW(alphaURL);
		// Wait for download to complete
		yield return alpha;
		
		
		Texture wood = (Texture)Resources.Load("wood_1");
		
		Texture boardAO = (Texture)Resources.Load("board_ao_" + level);
		
		Texture wandDuennAO = (Texture)Resources.Load("wall_duenn_ao_" + level);
		
		Texture wandFatAO = (Texture)Resources.Load("wall_fat_ao_" + level);
		
		// Same sharing rule as the local loader: levels 5, 7, 9 and 11 reuse the level-5 outer
		// wall AO.
		if(level == 5 || level == 7 || level == 9 || level == 11){
			wallOutsideAO = (Texture)Resources.Load("wall_outside_ao_5");		
		}else{
			wallOutsideAO = (Texture)Resources.Load("wall_outside_ao_" + level);	
		}
		
		if(level == 5 || level == 9 || level == 11){
			brettAO = (Texture)Resources.Load("brett_ao_5");
		} else{
			brettAO = (Texture)Resources.Load("brett_ao_" + level);	
		}
		
		schaleAO = (Texture)Resources.Load("schale_ao_" + level);
		
		
		// Set Diffuse Texture and AO texture for each Material
		brett.SetTexture("_MainMap", wood);
		brett.SetTexture("_AOMap", boardAO);
		// The downloaded image is read through alpha.texture, and both board materials use it as
		// their alpha map.
		brett.SetTexture("_AlphaMap", alpha.texture);
		brettOhneProjection.SetTexture("_MainMap", wood);
		brettOhneProjection.SetTexture("_AOMap", boardAO);
		brettOhneProjection.SetTexture("_AlphaMap", alpha.texture);
		schale.SetTexture("_MainMap", wood);
		schale.SetTexture("_AOMap", schaleAO);
		wandDuenn.SetTexture("_MainMap", wood);
		wandDuenn.SetTexture("_AOMap", wandDuennAO);
		wandFett.SetTexture("_MainMap", wood);
		wandFett.SetTexture("_AOMap", wandFatAO);
		wandAussen.SetTexture("_MainMap", wood);
		wandAussen.SetTexture("_AOMap", wallOutsideAO);
		
		//AOProjector Material Texture
		aoProjector.SetTexture("_AOMap", brettAO);
	}
	
	
	public void Update () {
		// The -0.01 threshold on y picks between the projected and unprojected board, as in the
		// local loader.
		if(player.transform.position.y > -0.01f){
			brettGeo.renderer.material = brett;
			aoProjector.SetTexture("_AOMap", brettAO);
		}else{
			brettGeo.renderer.material = brettOhneProjection;
			aoProjector.SetTexture("_AOMap", schaleAO);
		}
	}
}
