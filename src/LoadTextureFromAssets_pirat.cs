/*
 * Loads level-specific textures from Resources at startup and binds them to the assigned
 * materials' _MainMap, _AOMap and _AlphaMap slots, building each resource name from the loaded
 * level index. Start also picks the texture for the pirat material from the rotation of the object
 * tagged "pirat". Every frame, Update gives the board object one of two materials depending on the
 * Player's height, and points the projector material's AO map at the matching texture.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadTextureFromAssets_pirat : MonoBehaviour
{
	private int level;

	public Material brett;

	public Material brettOhneProjection;

	public Material schale;

	public Material wandDuenn;

	public Material wandFett;

	public Material wandAussen;

	public Material aoProjector;

	public Material aoProjectorDeckel;

	private GameObject player;

	private GameObject brettGeo;

	private Texture brettAO;

	private Texture schaleAO;

	public Material pirat;

	private Texture piratAO;

	private GameObject piratGeo;

	public virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		brettGeo = GameObject.FindGameObjectWithTag("brett");
		level = Application.loadedLevel;
		Texture wood = (Texture)Resources.Load("wood_1");
		Texture schatzkarte = (Texture)Resources.Load("schatzkarte");
		Texture brettAOLevel = (Texture)Resources.Load("board_ao_" + level);
		Texture brettAlpha = (Texture)Resources.Load("alpha_" + level);
		Texture wandDuennAOLevel = (Texture)Resources.Load("wall_duenn_ao_" + level);
		Texture wandFettAOLevel = (Texture)Resources.Load("wall_fat_ao_" + level);
		// Levels 5, 9 and 11 share the brett_ao_5 texture, while every other level loads its own,
		// so level 7 loads brett_ao_7.
		if (level == 5 || level == 9 || level == 11)
		{
			brettAO = (Texture)Resources.Load("brett_ao_5");
		}
		else
		{
			brettAO = (Texture)Resources.Load("brett_ao_" + level);
		}
		schaleAO = (Texture)Resources.Load("schale_ao_" + level);
		brett.SetTexture("_MainMap", schatzkarte);
		brettOhneProjection.SetTexture("_MainMap", schatzkarte);
		brett.SetTexture("_AOMap", brettAOLevel);
		brett.SetTexture("_AlphaMap", brettAlpha);
		brettOhneProjection.SetTexture("_AOMap", brettAOLevel);
		brettOhneProjection.SetTexture("_AlphaMap", brettAlpha);
		schale.SetTexture("_MainMap", wood);
		schale.SetTexture("_AOMap", schaleAO);
		wandDuenn.SetTexture("_MainMap", wood);
		wandDuenn.SetTexture("_AOMap", wandDuennAOLevel);
		wandFett.SetTexture("_MainMap", wood);
		wandFett.SetTexture("_AOMap", wandFettAOLevel);
		wandAussen.SetTexture("_MainMap", wood);
		// The outer wall reuses the board's per-level AO texture and has no wall-specific one.
		wandAussen.SetTexture("_AOMap", brettAOLevel);
		aoProjector.SetTexture("_AOMap", brettAO);
		aoProjectorDeckel.SetTexture("_AOMap", brettAO);
		piratGeo = GameObject.FindGameObjectWithTag("pirat");
		// The ship's heading in degrees picks its texture, which goes on the pirat material.
		if ((piratGeo.transform.localEulerAngles.y > 315) || (piratGeo.transform.localEulerAngles.y <= 45))
		{
			// Each range is open at its lower end, so exactly 45 still loads pirat_h, while 45.1
			// falls into the next branch and loads pirat_r.
			piratAO = (Texture)Resources.Load("pirat_h");
		}
		if ((piratGeo.transform.localEulerAngles.y > 45) && (piratGeo.transform.localEulerAngles.y <= 135))
		{
			piratAO = (Texture)Resources.Load("pirat_r");
		}
		if ((piratGeo.transform.localEulerAngles.y > 135) && (piratGeo.transform.localEulerAngles.y <= 225))
		{
			piratAO = (Texture)Resources.Load("pirat_v");
		}
		if ((piratGeo.transform.localEulerAngles.y > 225) && (piratGeo.transform.localEulerAngles.y <= 315))
		{
			piratAO = (Texture)Resources.Load("pirat_l");
		}
		pirat.SetTexture("_AOMap", piratAO);
	}

	public virtual void Update()
	{
		// A Player height above -0.002 selects the projected board material with the board AO. At
		// or below that height the board gets the material without projection, and the projector
		// gets the schale AO.
		if (player.transform.position.y > -0.002f)
		{
			brettGeo.renderer.material = brett;
			aoProjector.SetTexture("_AOMap", brettAO);
		}
		else
		{
			brettGeo.renderer.material = brettOhneProjection;
			aoProjector.SetTexture("_AOMap", schaleAO);
		}
	}

	public virtual void Main()
	{
	}
}
