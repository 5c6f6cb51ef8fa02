/*
 * Holds the game's shared progress and selection state in a single lazily created object reached
 * through GameManager.Instance. It is a plain class rather than a MonoBehaviour, and its instance
 * lives in a static field, so values persist across scene loads for the life of the app.
 * Drag_S3_Repair reads the arrow flags to choose which arrows and drop zones are active, and it
 * sets Welder1, Welder2, Scratcher1 and Scratcher2 once a repair target has faded out.
 */
using UnityEngine;


public class GameManager
{
	/// <summary>
	/// Stays null until Instance is first read.
	/// </summary>
	private static GameManager instance;
	public bool b_FirstTimeGame;
   public bool b_IsFirstTime;
   public bool b_ratingDialogShown;
   public bool b_OneDirtDone = false;
   public bool b_TwoDirtDone = false;
   public bool b_ThreeDirtDone = false;
   public bool b_FourDirtDone = false;
   public bool b_FiveDirtDone = false;
   public bool b_SixDirtDone = false;
   public bool b_DirstCompleted = false;
   public bool b_SecondTyreDone = false;
   public bool b_ThirdTyreDone = false;
   public bool b_FirstTyreDone = false;
   public bool b_AllTyreDone = false;
   public bool b_SoapFirstPos = false;
   public bool b_SoapCompleted = false;
   public bool b_SoapUpdateStopper = false;
   public bool b_WaterShowerDone = false;
   public bool b_WaterShowerFirst = false;
   public bool b_WaterCompleted = false;
   public bool b_TowelDone = false;
   public bool b_TowelCompleted = false;
   public bool b_ShinerDone = false;
   public bool b_ShinerCompleted = false;
   public bool b_CrackFirstDone = false;
   public bool b_CrackSecondDone = false;
   public bool b_AllCrackDone = false;
	public Vector3 v_LastPosition = Vector3.zero;
   public Vector3 v_CurrentPosition = Vector3.zero;

   public bool b_ExitDialogEnable = false;
   public bool b_BtnEnabled = false;
   public int i_SelectedSticker;
   public int i_SelectedAddon;
   public int i_SelectedLight;
   public int i_SelectedSmiley;
   public int i_SelectedBg;
   public int i_TruckNo = 1;
   public int i_TruckColorNo = 3;
   public int i_SelectedCar = 1;
   public int i_SelectedColor = 1;
   public int i_SelectedTyre = 1;
   public float f_StickerX = 0.0f;
   public float f_StickerY = 0.0f;
   public float f_SmileyX = 0.0f;
   public float f_SmileyY = 0.0f;
   public float f_AddonX = 0.0f;
   public float f_AddonY = 0.0f;
   public float f_SoapDummyValue;
   public float f_ShowerDummyValue;
   public bool isCarrotEnabled;
   public string s_DialogObjectName = string.Empty;
   public GameObject HandObject;
   /// <summary>
   /// These default to false. The drag code sets a flag true after the matching mark's alpha drops
   /// below zero.
   /// </summary>
   public bool Welder1;
   public bool Welder2;
   public bool Welder12;
   public bool Scratcher1;
   public bool Scratcher2;
   public bool Scratcher3;
   public bool Scratcher4;
   public bool Scratcher1234;
   public bool Hammer1;
   public bool Hammer2;
   public bool Hammer12;
   public int selection;
   public int jeep;
   /// <summary>
   /// All arrow flags start true. Drag_S3_Repair reads arrow1 through arrow4 to show guide arrows
   /// and to enable the two hammer drop zones.
   /// </summary>
   public bool arrow1=true;
   public bool arrow2=true;
   public bool arrow3=true;
   public bool arrow4=true;
   public bool arrow5=true;
   public bool arrow6 = true;
 
 
    /// <summary>
    /// Private, so Instance is the only way to get an object.
    /// </summary>
    private GameManager()
    {
       
    }

    /// <summary>
    /// Creates the object on first access and returns that same one on every later call.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
        
    }
}
