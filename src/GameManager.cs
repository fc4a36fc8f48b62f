using UnityEngine; 

/// <summary>
/// A plain class, not a MonoBehaviour, so its single instance outlives scene loads and keeps its
/// values until the app quits. Nothing here saves them.
/// </summary>
public class GameManager  {


    public bool b_FirstTimeGame = false;
    public bool b_IsFirstTime = false;
    public bool b_ratingDialogShown = false;
	
    public bool b_OneDirtDone = false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;
   
    public bool b_SecondTyreDone = false;//variable to find wether second tyre is done or not
    public bool b_ThirdTyreDone = false;//variable to find wether third tyre is done or not
    public bool b_FirstTyreDone = false;//variable to find wether first tyre is done or not
    public bool b_AllTyreDone = false;//varibale to check wether all tyres are done or not
	
    public bool b_SoapFirstPos = false;//variable to check in which postion the sponge should come into picture
    public bool b_SoapCompleted = false;//variable to check wether soap is completed or not
    public bool b_SoapUpdateStopper = false;
    public bool b_WaterShowerDone = false;//varibale to check wether water shower is done or not
    public bool b_WaterShowerFirst = false;//varibale to check stage 1 or stage 2
    public bool b_WaterCompleted = false;//variable to find wether water is completed or not
	
    public bool b_TowelDone = false;//variable to check wether towel is done or not
    public bool b_TowelCompleted = false;//variable to check wether towel ga=ame is stage1 or stage 2
	
    public bool b_ShinerDone = false;//variable to check wether shiner is done or not
    public bool b_ShinerCompleted = false;//variable to check wether shiner game is completed
	
    public bool b_CrackFirstDone = false;//variable to check wether first line game  or not
    public bool b_CrackSecondDone = false;//varibale to check wether second line   game is done or not
    public bool b_AllCrackDone = false;//variable to check wether all mud game is completed
	
    public bool b_ExitDialogEnable = false;
    public bool b_BtnEnabled = false;//varibale to check wether start btn enabled or not

    public int i_SelectedSticker = 0;//integer to store the selected sticker choosed for stickers section
    public int i_SelectedAddon = 0;//integer to store the selected addon choosed for scratchs
    public int i_SelectedLight = 0;//integer to store the selected ligth choosed for light shines
    public int i_SelectedSmiley = 0;//integer to store the selected smiley choosed for smiley
    public int i_SelectedBg = 0;

    public float f_StickerX = 0f;//cordinates are stored while placing stickers
    public float f_StickerY = 0f;//cordinates are stored while placing stickers
    public float f_SmileyX = 0f;//cordinates are stored while placing smileys
    public float f_SmileyY = 0f;//cordinates are stored while placing smileys
    public float f_AddonX = 0f;//cordinates are stored while placing scratchh
    public float f_AddonY = 0f;//cordinates are stored while placing scratch
    public float f_SoapDummyValue = 0f;//temporary variable used to find distance between two points of sponge
    public float f_ShowerDummyValue = 0f;//temporary variable used to find distance between two points of showere

    public bool isCarrotEnabled = false;



    public Vector3 v_LastPosition=Vector3.zero;
    public Vector3 v_CurrentPosition=Vector3.zero;
	
	
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;//both varibales are used to show the current selected truck from the truck selection screen
    public int i_SelectedCar = 1;//for truck wash game
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
    /// <summary>
    /// Drag reads this to choose the target zone and hint: false sends flour_spoon to rect3, true
    /// sends it to rect1.
    /// </summary>
    public bool flour = false;
    public bool cake1 = false;
    public bool cake2 = false;
    public bool cake3 = false;
    public bool cake4 = false;
    public bool cake5 = false;
    public int coated_cake = 0;    
	
    public string s_DialogObjectName = string.Empty;
    /// <summary>
    /// This holder outlives scenes, but the referenced object is destroyed on a scene load unless
    /// it is marked to survive. After that the reference compares equal to null until reassigned.
    /// </summary>
    public GameObject HandObject;

    /// <summary>
    /// Private, so Instance is the only way to get the object.
    /// </summary>
    private GameManager()
    {
    }

    // Instance
    static GameManager instance = null;
    public static GameManager Instance
    {
        get
        {
            // Created on first access, so every field holds its initializer until then.
            if (instance == null)
            {
                instance = new GameManager();
            }

            return instance;
        }
    }

}
