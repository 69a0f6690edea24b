/*
 * At start, fills shared materials with textures loaded from Resources: wood or treasure-map base
 * maps picked by playMode, per-level AO and alpha maps named with the loaded level index, and, in
 * playMode 2, a pirate AO map chosen by the ship's heading. Update then switches the board object
 * between the projected and unprojected board material by the Player's height and feeds the
 * matching AO map to aoProjector.
 */
using UnityEngine;
using System;



[Serializable]
public class LoadMonsterTextureFromAssets : MonoBehaviour { 
    private int level;

    public Material brett;
    public Material brettOhneProjection;
    public Material schale;
    public Material wandDuenn;
    public Material wandFett;
    public Material wandAussen;
    public Material aoProjector;
	public Material aoProjectorDeckel;
    
    public Material kugelMonster;
    public Texture kugelBoy;
    public Texture kugelGirl;

    
    private GameObject player;
    private GameObject brettGeo;
    private Texture brettAO; 
    private Texture schaleAO; 
    
    /*Für den Pirat*/
    public Material pirat;
    private Texture piratAO;
    private GameObject piratGeo;

	public void Start (){ 
        player = GameObject.FindGameObjectWithTag("Player");
        brettGeo = GameObject.FindGameObjectWithTag("brett");
	
        level = Application.loadedLevel;
		Texture woods1 = (Texture)Resources.Load("wood_1");
        Texture schatzkarte = (Texture)Resources.Load("schatzkarte");
        // AO and alpha names end in the build index, e.g. level 3 loads 12board_ao_3 and alpha_3.
        Texture aoTex = (Texture)Resources.Load("12board_ao_"+level);

        Texture alpha = (Texture)Resources.Load("alpha_" +level);

		Texture wandDuennAO = (Texture)Resources.Load("12wall_duenn_ao_" +level);
        Texture wandFatAO = (Texture)Resources.Load("12wall_fat_ao_" +level);
        brettAO = (Texture)Resources.Load("12brett_ao_"+level);
        schaleAO = (Texture)Resources.Load("12schale_ao_"+level);

        // playMode 2 puts the kugelBoy texture on the ball and the schatzkarte map on both board
        // materials; every other mode uses kugelGirl and wood_1.
        if(PlayerPrefs.GetInt("playMode") == 2){
            kugelMonster.SetTexture("_MainMap", kugelBoy);
            brett.SetTexture("_MainMap", schatzkarte);
            brettOhneProjection.SetTexture("_MainMap", schatzkarte);
        }
        else{
            kugelMonster.SetTexture("_MainMap", kugelGirl);
            brett.SetTexture("_MainMap", woods1);
            brettOhneProjection.SetTexture("_MainMap", woods1);
        }

        // Both board materials get the same AO and alpha maps, so Update's swap between them keeps
        // the same board AO and alpha.
        brett.SetTexture("_AOMap", aoTex);
        brett.SetTexture("_AlphaMap", alpha);
        brettOhneProjection.SetTexture("_AOMap", aoTex);
        brettOhneProjection.SetTexture("_AlphaMap", alpha);
        
        schale.SetTexture("_MainMap", woods1);
        schale.SetTexture("_AOMap", schaleAO);
        
        wandDuenn.SetTexture("_MainMap", woods1);
		wandDuenn.SetTexture("_AOMap", wandDuennAO);

        wandFett.SetTexture("_MainMap", woods1);
        wandFett.SetTexture("_AOMap", wandFatAO);
        
        wandAussen.SetTexture("_MainMap", woods1);
        // The outer wall reuses the board AO map rather than one of its own.
        wandAussen.SetTexture("_AOMap", aoTex);
        
        // Both projectors start with the board-piece AO; Update keeps changing only aoProjector
        // afterwards.
        aoProjector.SetTexture("_AOMap", brettAO);
        aoProjectorDeckel.SetTexture("_AOMap", brettAO);

        //Für den Piraten; Texturwechsel nach Rotation um 90°
        piratGeo = GameObject.FindGameObjectWithTag("pirat");
        if(PlayerPrefs.GetInt("playMode") == 2){
            // The ship's heading in degrees picks its texture, which goes on the pirat material.
            if(piratGeo.transform.localEulerAngles.y > 315 || piratGeo.transform.localEulerAngles.y <= 45){
                piratAO = (Texture)Resources.Load("pirat_h");
            }
            // The four bands together cover 0 to 360 degrees, e.g. y = 90 loads pirat_r and y =
            // 350 loads pirat_h.
            if(piratGeo.transform.localEulerAngles.y > 45 && piratGeo.transform.localEulerAngles.y <= 135){
                piratAO = (Texture)Resources.Load("pirat_r");
            }
            if(piratGeo.transform.localEulerAngles.y > 135 && piratGeo.transform.localEulerAngles.y <= 225){
                piratAO = (Texture)Resources.Load("pirat_v");
            }
            if(piratGeo.transform.localEulerAngles.y > 225 && piratGeo.transform.localEulerAngles.y <= 315){
                piratAO = (Texture)Resources.Load("pirat_l");
            }
            pirat.SetTexture("_AOMap", piratAO);
        }
	}

    public void Update(){
        
        // While the Player is above y = -0.002, the board gets the projected material and the
        // projector gets the board-piece AO; below it, the unprojected material and the schale AO
        // are used, set again every frame.
        if(player.transform.position.y > -0.002f){
            brettGeo.renderer.material = brett;
            aoProjector.SetTexture("_AOMap", brettAO);
        }
        else{
            brettGeo.renderer.material = brettOhneProjection;
            aoProjector.SetTexture("_AOMap", schaleAO);
        }
    }
}
