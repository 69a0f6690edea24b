/*
 * Picks textures from Resources by the loaded scene index, assigns them to the brett, schale and
 * wall materials, and then switches the board's material and the projector's AO map every frame
 * according to the player's height. Start has to run before Update, because it finds the tagged
 * player and brett objects and loads the two AO textures that Update switches between. Texture
 * names end in the level number, so level 3 loads board_ao_3, alpha_3, wall_duenn_ao_3 and so on.
 */
using UnityEngine;

public class LoadTextureFromAssets: MonoBehaviour {

	int level;
	public  Material brett;
    public Material brettOhneProjection;
	public  Material schale;
    public Material wandDuenn;
    public Material wandFett;
    public Material wandAussen;
    public Material aoProjector;
      GameObject player;
      GameObject brettGeo;
	
	Texture brettAO;
	Texture schaleAO;
	
	void Start () {

        player = GameObject.FindGameObjectWithTag("Player");
        brettGeo = GameObject.FindGameObjectWithTag("brett");

		level=Application.loadedLevel;		
		
		Texture woodTex = (Texture)Resources.Load("wood_1");
		
		Texture brettAOTex = (Texture)Resources.Load("board_ao_"+level);
		Texture alphaTex = (Texture)Resources.Load ("alpha_"+level);	
		Texture duennTex=(Texture)Resources.Load("wall_duenn_ao_"+level);
		Texture fatTex=(Texture)Resources.Load("wall_fat_ao_"+level);		
		
		// Levels 5, 9 and 11 all use the level 5 projector texture; any other level loads its own,
		// so level 7 loads brett_ao_7.
		if(level==5|| level==9 || level ==11)brettAO= (Texture)Resources.Load ("brett_ao_5");
		else brettAO= (Texture)Resources.Load ("brett_ao_"+level);

		schaleAO=(Texture)Resources.Load("schale_ao_"+level);	
	
		brett.SetTexture("_MainMap",woodTex);
		brett.SetTexture("_AOMap",brettAOTex);
		brett.SetTexture("_AlphaMap",alphaTex);

        brettOhneProjection.SetTexture("_MainMap", woodTex);
        brettOhneProjection.SetTexture("_AOMap", brettAOTex);
        brettOhneProjection.SetTexture("_AlphaMap", alphaTex);
		
		schale.SetTexture("_MainMap",woodTex);
		schale.SetTexture("_AOMap",schaleAO);
		
		wandDuenn.SetTexture("_MainMap",woodTex);
		wandDuenn.SetTexture("_AOMap",duennTex);

        wandFett.SetTexture("_MainMap", woodTex);
        wandFett.SetTexture("_AOMap", fatTex);
		
		wandAussen.SetTexture("_MainMap",woodTex);
		wandAussen.SetTexture("_AOMap", brettAOTex);

        aoProjector.SetTexture("_AOMap", brettAO);
	}
	
	void Update () {
        // While the player is above -0.01, the board uses the projected material with brettAO.
        // Below that height it uses the material without projection, and the projector shows
        // schaleAO instead.
        if (player.transform.position.y > -0.01f)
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
}
