using UnityEngine;

/// <summary>
/// Applies the play mode saved in PlayerPrefs "playMode" to shared materials and tagged scene
/// objects once at scene start; missing key counts as mode 0.
/// </summary>
public class ModeSwitch : MonoBehaviour 
{
	

	int schalter;
	public Material brett,brettNoProj,schale,kante,wand_dick,wand_duenn,kugel,kugelMonster,deckel;
	public Texture deckelGirl,deckelBoy,deckelDefault;
	public Texture girlBall,boyBall,parentBall,gyroBall;
	GameObject girlGroup,boyGroup,stern,player,pirat;
	GameObject deckelGr;
	
	// Use this for initialization
	void Start () 
	{
		//checks which mode was selected in the Main_Menu script
		if(PlayerPrefs.HasKey("playMode")==true)
		{schalter = PlayerPrefs.GetInt("playMode");}
		else
		{schalter = 0;}
		
		deckelGr = GameObject.FindGameObjectWithTag("deckelGr");
		girlGroup = GameObject.FindGameObjectWithTag("girl");
		boyGroup = GameObject.FindGameObjectWithTag("boy");
		stern = GameObject.FindGameObjectWithTag("ziel");
		player= GameObject.FindGameObjectWithTag("Player");
		pirat = GameObject.FindGameObjectWithTag("pirat");
		// pirat is reassigned here, so it ends up holding the "deckelGr" object rather than the
		// "pirat" one.
		pirat = GameObject.FindGameObjectWithTag("deckelGr");
		
		
		
		//in the normal mode or if you tap on the ball
		//all objects and textures will be on standard values
		//ball is invisible
			if(schalter==0 || schalter ==3)
			{
				// Materials are shared assets, so these colour and texture changes carry into
				// every later scene until another mode overwrites them.
				kugel.SetTexture("_MainTex",gyroBall);
				//these colors make the object bright but they have a slight shadow
				brett.SetColor("_Emission",new Color(1f,1f,1f));
				brettNoProj.SetColor("_Emission",new Color(1f,1f,1f));
				schale.SetColor("_Emission",new Color(1f,0.9608f,0.9255f));
				schale.SetColor("_Color",new Color(0.3569f,0.24314f,0.062751f));
				kante.SetColor("_Emission",new Color(0.9412f,0.87843f,0.7804f));
				kante.SetColor("_Color",new Color(0.5137f,0.4706f,0.3647f));
				wand_dick.SetColor("_Emission",new Color(0.9412f,0.87843f,0.7804f));
				wand_dick.SetColor("_Color",new Color(0.5137f,0.4706f,0.3647f));
				wand_duenn.SetColor("_Emission",new Color(0.9412f,0.87843f,0.7804f));
				wand_duenn.SetColor("_Color",new Color(0.5137f,0.4706f,0.3647f));
				deckel.SetColor("_Emission",new Color(1f,0.8471f,0.5059f));
				deckel.SetColor("_Color",new Color(1f,1f,1f));
				deckel.SetTexture("_MainMap",deckelDefault);
				
				//destroys player scripts for mode 3 and 0
				Destroy(player.GetComponent<kugelFuerPirat>());
				stern.renderer.enabled= true;
				stern.collider.isTrigger = false;
				//destroys the girl deckel planes for mode 0
				if(schalter==0)
					{Destroy(deckelGr);}
					// Only the Destroy of deckelGr depends on mode 0; the girl and boy groups are
					// destroyed in both modes 0 and 3.
					Destroy(girlGroup);
					Destroy(boyGroup);
					// kugelMonster's texture is only swapped in scene index 17.
					if(Application.loadedLevel == 17){kugelMonster.SetTexture("_MainMap",parentBall);}
			}
		//mode 1 will return all textures and objects to the girl version
		//it destroys the boy group and your start at Level17 will have girl look
			else if(schalter==1)
			{
				kugel.SetTexture("_MainTex",girlBall);
				//these colors make the object bright but they have a slight shadow
				brett.SetColor("_Emission",new Color(1f,0.7255f,1f));
				brettNoProj.SetColor("_Emission",new Color(1f,0.7255f,1f));
				schale.SetColor("_Emission",new Color(0.7255f,0.9294f,1f));
				schale.SetColor("_Color",new Color(0.949f,0.9843f,1f));
				kante.SetColor("_Emission",new Color(1f,0.7373f,0.7922f));
				kante.SetColor("_Color",new Color(1f,0.6941f,0.7765f));
				wand_dick.SetColor("_Emission",new Color(0.6588f,0.6118f,0.9569f));
				wand_dick.SetColor("_Color",new Color(0.6827f,0.7451f,1f));
				wand_duenn.SetColor("_Emission",new Color(0.6118f,0.9569f,0.855f));
				wand_duenn.SetColor("_Color",new Color(0.7451f,1f,0.902f));
				deckel.SetColor("_Emission",new Color(1f,1f,1f));
				deckel.SetColor("_Color",new Color(1f,1f,1f));
				deckel.SetTexture("_MainMap",deckelGirl);
				
				// The goal star is made visible and solid, so the ball collides with it instead of
				// passing through as a trigger.
				stern.renderer.enabled= true;
				stern.collider.isTrigger = false;
				Destroy(boyGroup);
				Destroy(player.GetComponent<kugelFuerPirat>());
				if(Application.loadedLevel == 17){kugelMonster.SetTexture("_MainMap",girlBall);}
			}
		//mode 2 will return all textures and objects to the boy version
		//it destroys the girl and your start ball will have a boy look
		//For Level 17 the Monster Ball will be temporary in boy look
			else if(schalter==2)
			{
				kugel.SetTexture("_MainTex",boyBall);
				brett.SetColor("_Emission",new Color(1f,1f,1f));
				brettNoProj.SetColor("_Emission",new Color(1f,1f,1f));
				schale.SetColor("_Emission",new Color(0.655f,0.9137f,0.9255f));
				schale.SetColor("_Color",new Color(1f,1f,1f));
				kante.SetColor("_Emission",new Color(0.9412f,0.87843f,0.7804f));
				kante.SetColor("_Color",new Color(0.5137f,0.4706f,0.3647f));
				wand_dick.SetColor("_Emission",new Color(0.7804f,0.9765f,0.9255f));
				wand_dick.SetColor("_Color",new Color(1f,1f,1f));
				wand_duenn.SetColor("_Emission",new Color(0.7804f,0.9765f,0.9255f));
				wand_duenn.SetColor("_Color",new Color(1f,1f,1f));
				deckel.SetColor("_Emission",new Color(1f,1f,1f));
				deckel.SetColor("_Color",new Color(1f,1f,1f));
				deckel.SetTexture("_MainMap",deckelBoy);
				Destroy(girlGroup);
				// Mode 2 keeps boyGroup but disables its sternAn script, and needs the player to
				// still carry kugelFuerPirat.
				player.GetComponent<kugelFuerPirat>().enabled=true;
				boyGroup.GetComponent<sternAn>().enabled=false;
				if(Application.loadedLevel == 17){kugelMonster.SetTexture("_MainMap",boyBall);}
			}

	}
	
}
