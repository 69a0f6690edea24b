/*
 * Loads per-level textures from Resources, keyed by the loaded scene index, and assigns them to
 * the board, bowl and wall materials once at start. Each frame afterwards it swaps the board's
 * material and the projector's AO texture depending on whether the player is above or below the
 * board plane. Start must run before Update, since Update reads the player, board object and AO
 * textures that Start fills in.
 */
using UnityEngine;

[System.Serializable()]
public class LoadTextureFromAssets_Local : MonoBehaviour {
	
	/// <summary>
	/// Scene index from Application.loadedLevel, appended to each resource name; e.g. level 3 loads
	/// "board_ao_3".
	/// </summary>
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
	
	/// <summary>
	/// These three are kept as fields, unlike the other textures, because Update reads them every
	/// frame.
	/// </summary>
	private Texture brettAO;
	private Texture schaleAO;
	private Texture wallOutsideAO;
	
	public void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		brettGeo = GameObject.FindGameObjectWithTag("brett");
		level = Application.loadedLevel;
		
		// Loading Textures locally
		Texture wood = (Texture)Resources.Load("wood_1");
		
		Texture boardAO = (Texture)Resources.Load("board_ao_" + level);
		
		Texture alphaLocal = (Texture)Resources.Load("alpha_" + level);
		
		Texture wandDuennAO = (Texture)Resources.Load("wall_duenn_ao_" + level);
		
		Texture wandFatAO = (Texture)Resources.Load("wall_fat_ao_" + level);
		
		// Levels 5, 7, 9 and 11 share the level-5 outer wall AO texture; any other level loads its
		// own, e.g. level 7 loads "wall_outside_ao_5" but level 6 loads "wall_outside_ao_6".
		if(level == 5 || level == 7 || level == 9 || level == 11){
			wallOutsideAO = (Texture)Resources.Load("wall_outside_ao_5");		
		}else{
			wallOutsideAO = (Texture)Resources.Load("wall_outside_ao_" + level);	
		}
		// Level 7 is not in this list, so it loads its own board AO texture while still sharing
		// the level-5 outer wall.
		if(level == 5 || level == 9 || level == 11){
			brettAO = (Texture)Resources.Load("brett_ao_5");
		} else{
			brettAO = (Texture)Resources.Load("brett_ao_" + level);
		}
		schaleAO = (Texture)Resources.Load("schale_ao_" + level);
		
		
		// Set Diffuse Texture and AO texture for each Material
		brett.SetTexture("_MainMap", wood);
		brett.SetTexture("_AOMap", boardAO);
		brett.SetTexture("_AlphaMap", alphaLocal);
		
		brettOhneProjection.SetTexture("_MainMap", wood);
		brettOhneProjection.SetTexture("_AOMap", boardAO);
		brettOhneProjection.SetTexture("_AlphaMap", alphaLocal);
		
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
		// Above -0.01 on y the board gets the projected material and board AO; at or below it, the
		// unprojected material and bowl AO.
		if(player.transform.position.y > -0.01f){
			brettGeo.renderer.material = brett;
			aoProjector.SetTexture("_AOMap", brettAO);
		}else{
			brettGeo.renderer.material = brettOhneProjection;
			aoProjector.SetTexture("_AOMap", schaleAO);
		}
	}
}
