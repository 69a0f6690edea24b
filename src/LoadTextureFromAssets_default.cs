/*
 * At start, loads textures from Resources by the loaded level index and the playMode pref and puts
 * them into shared board, bowl, wall and projector materials; in playMode 2 it also picks a pirate
 * AO map from the ship's heading. The AO textures are kept in fields so that Update can, every
 * frame, swap the board object between its projected and unprojected material by the Player's
 * height and give aoProjector the matching AO map.
 */
using UnityEngine;
using System;



[Serializable]
public class LoadTextureFromAssets_default : MonoBehaviour { 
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

    //Texturen, werden in code der Boads zugewiesen
    private Texture brettAO;
    private Texture schaleAO;
    private Texture boardAO;
    private Texture wandDuennAO;
    private Texture wandFatAO;
    private Texture alpha;

    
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
        
        // Every level and mode uses the alpha map named alpha_ plus the level index.
        alpha = (Texture)Resources.Load("alpha_" +level);

        //Sonderfall: pirat-Map
         if((PlayerPrefs.GetInt("playMode") == 1 &&  Application.loadedLevel == 17)){
            schaleAO = (Texture)Resources.Load("12schale_ao_"+level);
            boardAO = (Texture)Resources.Load("12board_ao_"+level);
            wandDuennAO = (Texture)Resources.Load("12wall_duenn_ao_" +level);
            wandFatAO = (Texture)Resources.Load("12wall_fat_ao_" +level);
            brettAO = (Texture)Resources.Load("12brett_ao_"+level);
            
        }   
        else if((PlayerPrefs.GetInt("playMode") == 2 &&  Application.loadedLevel == 17)){
            schaleAO = (Texture)Resources.Load("12schale_ao_"+level);
            boardAO = (Texture)Resources.Load("12board_ao_"+level);
            wandDuennAO = (Texture)Resources.Load("12wall_duenn_ao_" +level);
            wandFatAO = (Texture)Resources.Load("12wall_fat_ao_" +level);
            brettAO = (Texture)Resources.Load("12brett_ao_"+level);
            
        }   
        else{
		    // All other cases use unprefixed names, e.g. level 8 loads board_ao_8.
		    boardAO = (Texture)Resources.Load("board_ao_"+level);
            wandDuennAO = (Texture)Resources.Load("wall_duenn_ao_" +level);
            wandFatAO = (Texture)Resources.Load("wall_fat_ao_" +level);
            schaleAO = (Texture)Resources.Load("schale_ao_"+level);
            // Levels 5, 9, 11 and 20 share brett_ao_5; level 9 loads brett_ao_5 instead of
            // brett_ao_9.
            if(level == 5 || level == 9 || level == 11 || level == 20){
                brettAO = (Texture)Resources.Load("brett_ao_"+5);
            }
            else{
                brettAO = (Texture)Resources.Load("brett_ao_"+level);
            }
        }  	


		if(PlayerPrefs.GetInt("playMode") == 2){ //MODE=pirat
            brett.SetTexture("_MainMap", schatzkarte);
            brettOhneProjection.SetTexture("_MainMap", schatzkarte);
        }
        else{ //Alle anderen modi
            brett.SetTexture("_MainMap", woods1);
            brettOhneProjection.SetTexture("_MainMap", woods1);
        }
        
        
        
        /*Setzen der Texturen des Spielfeldes*/
        brett.SetTexture("_AOMap", boardAO);
        brett.SetTexture("_AlphaMap", alpha);
        // Both board materials get the same AO and alpha maps, so Update's swap between them keeps
        // these.
        brettOhneProjection.SetTexture("_AOMap", boardAO);
        brettOhneProjection.SetTexture("_AlphaMap", alpha);
        
        schale.SetTexture("_MainMap", woods1);
        schale.SetTexture("_AOMap", schaleAO);
        
        wandDuenn.SetTexture("_MainMap", woods1);
        wandDuenn.SetTexture("_AOMap", wandDuennAO);

        wandFett.SetTexture("_MainMap", woods1);
        wandFett.SetTexture("_AOMap", wandFatAO);
        
        wandAussen.SetTexture("_MainMap", woods1);
        // The outer wall reuses the board AO map.
        wandAussen.SetTexture("_AOMap", boardAO);
        
        // Both projectors start with the board-piece AO; Update changes only aoProjector
        // afterwards.
        aoProjector.SetTexture("_AOMap", brettAO);
        aoProjectorDeckel.SetTexture("_AOMap", brettAO);
        
        
        //Für den Piraten; Texturwechsel nach Rotation um 90°
        piratGeo = GameObject.FindGameObjectWithTag("pirat");
        if(PlayerPrefs.GetInt("playMode") == 2){
            // Heading bands: above 315 or up to 45 degrees loads pirat_h, up to 135 pirat_r, up to
            // 225 pirat_v and up to 315 pirat_l; e.g. y = 180 gives pirat_v.
            if(piratGeo.transform.localEulerAngles.y > 315 || piratGeo.transform.localEulerAngles.y <= 45){
                piratAO = (Texture)Resources.Load("pirat_h");
            }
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
        
        // The switch point here is y = -0.01: above it the projected board material and
        // board-piece AO, below it the unprojected material and the schale AO.
        if(player.transform.position.y > -0.01f){
            brettGeo.renderer.material = brett;
            aoProjector.SetTexture("_AOMap", brettAO);
        }
        else{
            brettGeo.renderer.material = brettOhneProjection;
            aoProjector.SetTexture("_AOMap", schaleAO);
        }
    }
}
