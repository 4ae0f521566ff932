using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This static class processes interface and adaptation for different resolutions.
/// There are some things that you can rewrite and for your own -
/// like FontSizes, colors and modes
/// </summary>
public static class Interface
{
    //Indicates was it initialized already
    public static bool Inited = false;
    
    //Dictionary to store all textures from Resources for fast work
    private static Dictionary<string, Texture2D> textures;
    
    //Indicates Ad banner presence on screen.
    //If it's true, while calculating height of application this parameter
    //will be taken in account. If it's true in private project - attention please!
    //You must create "*Private" folder to remove Kiip Ad.
    public static bool BannerShow = false;
    
    //Use accelerometr or interface buttons to contol character
    //Can be changed in settings
    public static bool UseAccelerometer = false;
    
    
    //Values to store some calculated predefined parameters
    private static float _defaultButtonSizeX;
    public static float defaultButtonSizeX { get {return _defaultButtonSizeX;}}
    private static float _defaultButtonSizeY;
    public static float defaultButtonSizeY { get {return _defaultButtonSizeY;}}
    private static float _bannerSizeX;
    public static float bannerSizeX { get {return _bannerSizeX;}}
    private static float _bannerSizeY;
    public static float bannerSizeY { get {return _bannerSizeY;}}
    private static Rect _bannerRect = new Rect(0,0,0,0);
    public static Rect bannerRect { get { return _bannerRect;} }
    
    //Full screen. In this rect level is displayed. Bottom edge is banner dependend
    private static Rect fullScreen;
    public static Rect FullScreen { get { return fullScreen;} }
    
    //Mobile parameters
    public static string BundleID;
    
    
    //Font and interface color settings. Default white with black shadow
    public static float ShadowShift = 0.003f;//Value indicates shadow offset from text
    public static GUIStyle defaultStyle = new GUIStyle();//Style that do not allow to left text shadow trails on another interface elements
    public static GUIStyle TextStyle = new GUIStyle();//Main text interface style
    public static GUIStyle ShadowTextStyle = new GUIStyle();//Shadow style
    private static Color fontColor = Color.white;
    public static Color FontColor { get { return fontColor;}
        set {fontColor = value; InitStyles();}}//Setup color and repaint new style for controls
    private static Color shadowColor = Color.black;//Same for shadow
    public static Color ShadowColor { get { return shadowColor;}
        set {shadowColor = value; InitStyles();}}
    
    
    public static float FontCoeff = 12;//Font coefficient - bigger the value lesser the font

    public static string UserFontName = string.Empty;//"MyUser/Fonts/font_name" Do not make slash in the end
    public static string KoreanFontName = "font";//Base font for korean language.
    
    //Initialization function
    static Interface()
    {
        Init ();
    }
    private static void Init()
    {
       Inited = true;
       // Banner state comes from the "banner" text resource; a missing or unreadable file gives
       // false.
       BannerShow = GetBannerFromFile();//In private project it' false
       SetBundleFromFile();
        
        // Sizes derive from the shorter screen side so layout scales the same in portrait and
        // landscape.
        float MinScreenValue = Mathf.Min(Screen.width,Screen.height);
        
        // Initialize default values
        _defaultButtonSizeX = MinScreenValue/8;
        // Buttons are an eighth of the short side: 80 pixels on a 640 pixel wide screen.
        _defaultButtonSizeY = MinScreenValue/8;

        
        //Full screen initialization
        if (BannerShow)
        {
            //Init values
            _bannerSizeX = Screen.width;
            // Banner height keeps 50:320 to the short side: 100 pixels when the short side is 640.
            _bannerSizeY = MinScreenValue*50/320;
            _bannerRect = new Rect (0,Screen.height - _bannerSizeY,_bannerSizeX,_bannerSizeY);
            // The level area is shortened by the banner height so nothing draws under it.
            fullScreen = new Rect(0,0, Screen.width,Screen.height-_bannerSizeY);
        }
        else
        {
            fullScreen = new Rect(0,0,Screen.width,Screen.height);
        }
        
		// Styles are rebuilt before textures load; FontColor and ShadowColor setters also rebuild
		// them.
		InitStyles();
		
        //Load textures dictionary
        textures = new Dictionary<string, Texture2D>();
        // A fresh dictionary is made first, so Reinit does not hit duplicate keys when reloading.
        LoadResources();
    }
    
    //Init styles for GUI controls to display text with given size and color
    private static void InitStyles()
    {
        
        float MinScreenValue = Mathf.Min(Screen.width,Screen.height);
        defaultStyle = new GUIStyle();
        TextStyle = new GUIStyle();
        TextStyle.normal.textColor = FontColor;
        
        TextStyle.fontStyle = FontStyle.Bold;
        TextStyle.alignment = TextAnchor.MiddleCenter;
        // FontCoeff divides the short side: 640 / 12 gives size 53.
        TextStyle.fontSize = (int)(MinScreenValue/FontCoeff);
        
        ShadowTextStyle = new GUIStyle();
        ShadowTextStyle.fontStyle = FontStyle.Bold;
        ShadowTextStyle.alignment = TextAnchor.MiddleCenter;
        ShadowTextStyle.fontSize = (int)(MinScreenValue/FontCoeff);
        ShadowTextStyle.normal.textColor = ShadowColor;
		
		// Use Custom or Korean font if it set
        if (UserFontName != string.Empty)
        {
            Font myFont = Resources.Load("Fonts/" + UserFontName) as Font;
            if (myFont != null)
            {
                TextStyle.font = myFont;
                ShadowTextStyle.font = myFont;
                defaultStyle.font = myFont;
            }
        }
        else if (Localizator.defaultLanguage == SystemLanguage.Korean)
        {
            Font myFont = Resources.Load("Fonts/" + KoreanFontName) as Font;
            if (myFont != null)
            {
                TextStyle.font = myFont;
                ShadowTextStyle.font = myFont;
                defaultStyle.font = myFont;
            }
        }
    }
    
    //Banner needs for future ADS placement
    //There is no ads in the private project, but other adds placed here
    private static bool GetBannerFromFile()
    {
        string FileName = "banner";
        TextAsset t;
        bool bannerShown;

        try
        {
            t = (TextAsset)Resources.Load(FileName);
            // A missing resource or text that is not "true" or "false" throws here and falls to
            // the catch.
            bannerShown = bool.Parse(t.text);
        }
        catch
        {
            Debug.LogError("Banner file not found");
            bannerShown = false;
        }

        return bannerShown;
    }
    
    //Get bundle name
    private static void SetBundleFromFile()
    {
        try
        {
            string FileName = "bundle";
            TextAsset t = (TextAsset)Resources.Load(FileName);
            BundleID = t.text;
        }
        catch
        {
            Debug.Log("Can't read bundle id!");
        }
    }
    
    //It's public for screen update. Reinit calculates screen size for every new resolution
    public static void Reinit()
    {
        Init();
    }
    
    //Load all textures into memory from HDD for fast interface displaying
    private static void LoadResources()
    {
        foreach (Object t in Resources.LoadAll("Images/Interface/UI"))
        {
            // Adding a second texture with the same name throws.
            textures.Add(t.name, (Texture2D)t);
        }
    }
    
    //Get list of textures with certain letters
    public static Texture2D[] GetTextures(string firstLetters)
    {
        List<Texture2D> textures_first_letters = new List<Texture2D>();

        foreach (string texture_name in textures.Keys)
        {
            if (texture_name.StartsWith(firstLetters))
            {
                textures_first_letters.Add(textures[texture_name]);
            }
        }

        return textures_first_letters.ToArray();
    }
    
    //Get texture from dictionary by key name
    public static Texture2D GetTexture(string name)
    {
        // An unknown name throws KeyNotFoundException instead of returning null.
        return textures[name];
    }
    
    //If current platform can be closed by "close" button
    public static bool IsClosable()
    {
        return Application.platform != RuntimePlatform.IPhonePlayer;
    }
    
    /// <summary>
    /// Load controls settings stored before in PlayerPrefs
    /// </summary>
    public static void LoadControlsSettings()
    {
        // With no saved value the accelerometer is used by default.
        if (PlayerPrefs.GetInt("UseAccelerometer", 1) == 0)
            UseAccelerometer = false;
        else
            UseAccelerometer = true;
    }
    
    
    //And some methods to drawing interface controls
    private static Rect GetShadowRect(Rect rect)
    {
        // The shadow offset is a fraction of the screen: 0.003 on a 1000 pixel wide screen is 3
        // pixels.
        return new Rect(rect.x + ShadowShift * Screen.width,
                        rect.y + ShadowShift * Screen.height,
                        rect.width,
                        rect.height);
    }

    /// <summary>
    /// The shadow is drawn first so the main text is painted over it.
    /// </summary>
    public static void ShadowLabel(Rect rect, string text, TextAnchor anchor)
    {
        //Shadow = black at its own style
        Rect shadowRect = GetShadowRect(rect);
        GUIStyle newShadowStyle = new GUIStyle(ShadowTextStyle);
        newShadowStyle.alignment = anchor;
        GUI.Label(shadowRect, text, newShadowStyle);

        //Main text = color style
        GUIStyle newUiStyle = new GUIStyle(TextStyle);
        newUiStyle.alignment = anchor;
        GUI.Label(rect, text, newUiStyle);
    }

    public static void ShadowLabel(Rect rect, string text)
    {
        //Shadow = black at its own style
        Rect shadowRect = GetShadowRect(rect);
        GUI.Label(shadowRect, text, ShadowTextStyle);

        //Main text = color style
        GUI.Label(rect, text, TextStyle);
    }

    public static void ShadowLabel(Rect rect, string text, GUIStyle style, GUIStyle shadow_style)
    {
        //Shadow = black at its own style
        Rect shadowRect = GetShadowRect(rect);
        GUI.Label(shadowRect, text, shadow_style);

        //Main text = color style
        GUI.Label(rect, text, style);
         
    }

    public static bool DrawPartedButton(Rect centerRect, Texture2D leftPart, Texture2D rightPart, Texture2D centerPart, string text, float rightWidth)
    {

        GUI.DrawTexture(new Rect(centerRect.x - defaultButtonSizeX * 1.5f, centerRect.y, defaultButtonSizeX * 1.5f, centerRect.height), leftPart);
        GUI.DrawTexture(new Rect(centerRect.x + centerRect.width, centerRect.y, rightWidth, centerRect.height), rightPart);
        GUI.DrawTexture(centerRect, centerPart);
        ShadowLabel(centerRect, text);

        // The clickable area covers the left part, the centre and one and a half button widths to
        // the right, whatever rightWidth is.
        Rect pressRect = new Rect(centerRect.x - defaultButtonSizeX * 1.5f, centerRect.y, centerRect.width + defaultButtonSizeX * 3, centerRect.height);

        if (GUI.Button(pressRect, string.Empty, defaultStyle))
        {
            return true;
        }

        return false;
    }
    
    //Drawing button with repeating
    public static bool RepeatButton(Rect rect, Texture2D texture)
    {              
        if (GUI.RepeatButton(rect,texture,defaultStyle))
        {
            return true;
        }
        
        // Touches are checked directly so several buttons can be held at once by different
        // fingers.
        foreach (Touch t in Input.touches)
        {
            // Touch y starts at the bottom, GUI y at the top, so the rect is flipped against the
            // screen height.
            if (t.position.x>=rect.x)
                if (t.position.x<=rect.x+rect.width)
                    if (t.position.y>=(Screen.height-rect.y-rect.height))
                        if (t.position.y<=(Screen.height-rect.y))
                        {
                            return true;
                        }
        }
        
        return false;
    }

    /// <summary>
    /// onEnd has no effect on the result.
    /// </summary>
    public static bool Button(Rect rect, Texture2D texture, bool onEnd = true)
    {
        return GUI.Button(rect, texture, defaultStyle);
    }
}
