/*
 * Holds MainGameScript's state: public references to scene objects, meter bars, sprites and
 * sounds, and private flags, timers and levels. In the example scenes each public GameObject,
 * AudioSource and Sprite field is filled by reflection from the object with the field's exact
 * name, or with a new sprite of that name, so renaming a field or an object leaves it unset.
 */
using UnityEngine;

public partial class MainGameScript : MonoBehaviour
{
	// Scene references, wired in the inspector.
	public GameObject plane;
	/// <summary>
	/// plane has no object of its own name; it is set to the backdrop after the other fields are
	/// filled.
	/// </summary>
	public GameObject MySceneCamera;
	public GameObject BackPlane;
	public GameObject DefaultPos;
	public GameObject OffScenePosition;
	public GameObject CenterPoint;
	public GameObject StartRats;
	public GameObject EndRats;

	public GameObject Head;
	public GameObject ShadowMan;
	public GameObject Cloak;
	public GameObject Skull;
	public GameObject Rats;
	public GameObject Orbs;

	// The detector meter, bottom to top.
	public GameObject Bar1, Bar2, Bar3, Bar4, Bar5, Bar6, Bar7, Bar8, Bar9, Bar10;
	public GameObject Bar11, Bar12, Bar13, Bar14, Bar15, Bar16, Bar17, Bar18, Bar19, Bar20;
	public GameObject Bar21, Bar22, Bar23, Bar24, Bar25;

	public Sprite GreenSprite;
	public Sprite YellowSprite;
	public Sprite RedSprite;
	public Sprite ClearSprite;

	public AudioSource icuSound;
	public AudioSource clickSound;
	public AudioSource lowClickSound;
	public AudioSource warningSound;

	private WebCamTexture mCamera;

	private bool beingTouched;
	private bool ghostUp;
	private bool showAds;
	private bool headsUp, headsReady;
	private bool shadowUp, shadowReady;
	private bool cloakUp, cloakReady;
	private bool skullUp, skullReady;
	private bool ratsUp, ratsReady;
	private bool orbUp, orbReady;
	private bool camFlipUp, camFlipReady;

	private int barStrength;
	/// <summary>
	/// The tests read this field by name through reflection as the detector level, so renaming it
	/// breaks them.
	/// </summary>
	private int detectorLevel;

	private float headTimer;
	private float shadowTimer;
	private float cloakTimer;
	private float skullTimer;
	private float orbTimer;
	private float camFlipTimer;
	private float showAdsTimer;
	private float lastAdTimer;
	private float clickSoundTimer;
}
