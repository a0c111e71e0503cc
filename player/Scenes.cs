using System;
using UnityEngine;

/// <summary>
/// The first scene and the prefabs that the scripts load from Resources, built from the game's own script
/// classes as the editor would have wired them. Art and fonts are blank placeholders with names.
/// </summary>
public static class Scenes
{
    public static void RegisterPrefabs()
    {
        Engine.RegisterPrefab("MainMenuCamera", MainMenuCamera);
        Engine.RegisterPrefab("MainMenu", MainMenu);
        Engine.RegisterPrefab("AboutPage", AboutPage);
        Engine.RegisterPrefab("ExitDialog", ExitDialog);
        Engine.RegisterPrefab("LevelSelection", LevelSelection);
        Engine.RegisterPrefab("TractorSelection", TractorSelection);
        Engine.RegisterPrefab("LevelComponents", LevelComponents);
        Engine.RegisterPrefab("GamePauseDialog", GamePauseDialog);
        Engine.RegisterPrefab("LevelCompleteDialog", LevelCompleteDialog);
        Engine.RegisterPrefab("LevelFailedDialog", LevelFailedDialog);
        for (int n = 1; n <= 5; n++)
        {
            int number = n;
            Engine.RegisterPrefab("LevelImage" + n, () => Preview<LevelImagesAnim>("LevelImage" + number));
            Engine.RegisterPrefab("TractorImage" + n, () => Preview<TractorImageAnim>("TractorImage" + number));
            Engine.RegisterPrefab("Level" + n + "_T1", () => Node("Level" + number + "_T1").AddComponent<TerrainPath>().gameObject);
            Engine.RegisterPrefab("Level" + n + "_Varriables", () => LevelVarriables(number));
        }
    }

    /// <summary>The first scene: its objects keep their own names.</summary>
    public static StaticVarriables LoadFirstScene()
    {
        StaticVarriables statics = Node("StaticVarriables").AddComponent<StaticVarriables>();
        statics.gameObject.AddComponent<AudioSource>();
        Node("Admob").AddComponent<Admob>();
        MainMenuCamera();
        MainMenu();
        return statics;
    }

    private static GameObject MainMenuCamera()
    {
        GameObject camera = FullScreen("MainMenuCamera", null).gameObject;
        camera.AddComponent<Camera>();
        camera.AddComponent<MainMenuExit>();
        camera.AddComponent<SecondCamera>();
        camera.AddComponent<newadd>().zoneId = "defaultZone";
        return camera;
    }

    private static GameObject MainMenu()
    {
        GameObject menu = Node("MainMenu");
        GUITexture play = Button("PlayBtn", menu, 0.5f, 0.35f, 0.18f, 0.29f);
        foreach (GUITexture button in new[] { play, Button("LikeBtn", menu, 0.2f, 0.12f, 0.08f, 0.13f), Button("AboutBtn", menu, 0.35f, 0.12f, 0.08f, 0.13f), Button("RateUsBtn", menu, 0.65f, 0.12f, 0.08f, 0.13f) })
            button.gameObject.AddComponent<MainMenuButtons>().playBtn = play;
        SoundButton(menu, 0.8f, 0.12f);
        Picture("logo", menu);
        Picture("items", menu);
        Picture("menu_about_btn", menu).color = new Color(1, 1, 1, 0);
        return menu;
    }

    private static GameObject AboutPage() => FullScreen("AboutPage", null).gameObject.AddComponent<AboutPage>().gameObject;

    private static GameObject ExitDialog()
    {
        GameObject dialog = Node("ExitDialog");
        GUITexture backdrop = FullScreen("Bg", dialog);
        foreach (string name in new[] { "YesBtn", "NoBtn" })
            Button(name, dialog, name == "YesBtn" ? 0.4f : 0.6f, 0.65f).gameObject.AddComponent<ExitDialogButtons>().transparent_bg = backdrop;
        return dialog;
    }

    private static GameObject LevelSelection() => Selection<LevelSelectButtons, LevelImagesAnim>("Level", (buttons, select, title, lockText, lockImage) =>
    {
        buttons.selectButton = select;
        buttons.levelSlectedTxt = title;
        buttons.levelLockTxt = lockText;
        buttons.lockTexture = lockImage;
        buttons.logo = Art<Sprite>("level_logo");
    });

    private static GameObject TractorSelection() => Selection<TractorSelectionButton, TractorImageAnim>("Tractor", (buttons, select, title, lockText, lockImage) =>
    {
        buttons.selectButton = select;
        buttons.tractorSlectedTxt = title;
        buttons.tractorLockTxt = lockText;
        buttons.lockTexture = lockImage;
        buttons.logo = Art<Sprite>("tractor_logo");
    });

    /// <summary>A selection screen of "Level" or "Tractor": its title, lock, Next, Prev and Select, each
    /// button with the screen's script wired by <paramref name="wire"/>, and the first preview image.</summary>
    private static GameObject Selection<TButtons, TAnim>(string kind, Action<TButtons, GUITexture, GUIText, GUIText, GUITexture> wire)
        where TButtons : MonoBehaviour, new() where TAnim : MonoBehaviour, new()
    {
        GameObject screen = Node(kind + "Selection");
        GUIText title = Label(kind + "Txt", screen, 0.5f, 0.9f), lockText = Label("LockTxt", screen, 0.5f, 0.3f);
        GUITexture lockImage = Button("Lock", screen, 0.5f, 0.5f), select = Button("SelectBtn", screen, 0.5f, 0.1f, 0.1f, 0.06f);
        foreach (GUITexture button in new[] { Button("NextBtn", screen, 0.9f, 0.5f), Button("PrevBtn", screen, 0.1f, 0.5f), select })
            wire(button.gameObject.AddComponent<TButtons>(), select, title, lockText, lockImage);
        Preview<TAnim>(kind + "Image1").transform.parent = screen.transform;
        return screen;
    }

    private static GameObject Preview<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject preview = Picture(name, null).gameObject;
        preview.transform.position = new Vector3(0.5f, 0.5f, 0);
        preview.transform.localScale = new Vector3(0.2f, 0.2f, 0.1f);
        preview.AddComponent<T>();
        return preview;
    }

    private static GameObject LevelVarriables(int level)
    {
        GameObject root = Node("Level" + level + "_Varriables");
        GameObject camera = Node("LevelCamera", root);
        camera.AddComponent<Camera>().orthographicSize = 8;
        LevelSceneCamera follow = camera.AddComponent<LevelSceneCamera>();
        follow.bgSprite = Picture("bg", root);
        follow.bgImage1 = Art<Sprite>("bg1");
        follow.bgImage2 = Art<Sprite>("bg2");
        follow.bgImage3 = Art<Sprite>("bg3");
        follow.bgImage4 = Art<Sprite>("bg4");
        follow.bgImage5 = Art<Sprite>("bg5");

        GameObject tractor = Picture("tractor", root).gameObject;
        tractor.AddComponent<Rigidbody2D>();
        tractor.AddComponent<WheelJoint2D>();
        tractor.AddComponent<WheelJoint2D>();
        tractor.AddComponent<AudioSource>();
        ParticleSystem smoke = Node("smoke", tractor).AddComponent<ParticleSystem>();
        smoke.startSpeed = 0.78f;
        smoke.startSize = 0.53f;
        smoke.maxParticles = 35;
        TractorDriver driver = tractor.AddComponent<TractorDriver>();
        driver.tractorSmoke = smoke;
        driver.tractorImage1 = Art<Sprite>("tractor1");
        driver.tractorImage2 = Art<Sprite>("tractor2");
        driver.tractorImage3 = Art<Sprite>("tractor3");
        driver.tractorImage4 = Art<Sprite>("tractor4");
        driver.tractorImage5 = Art<Sprite>("tractor5");
        Node("tractor_top", tractor).AddComponent<TractorTopCollider>();

        Node("chain_link", root).AddComponent<HingeJoint2D>();
        Picture("Cart", root);
        for (int i = 1; i <= 10; i++)
            Picture("item" + i, root).gameObject.AddComponent<LugageItems>();
        Node("Godown", root).AddComponent<Godown>().transform.position = new Vector3(300, 0, 0);
        Node("EndLevel", root).AddComponent<EndLevelHadle>().transform.position = new Vector3(310, 0, 0);
        return root;
    }

    private static GameObject LevelComponents()
    {
        GameObject root = Node("LevelComponents");
        root.AddComponent<AudioSource>();
        LevelComponents hud = root.AddComponent<LevelComponents>();
        hud.mPower = Button("Power", root, 0.5f, 0.95f, 0.3f, 0.03f);
        hud.levelTxt = Label("LevelTxt", root, 0.65f, 0.95f);
        hud.scoreText = Label("ScoreTxt", root, 0.8f, 0.95f);
        Button("GamePauseBtn", root, 0.05f, 0.9f).gameObject.AddComponent<LevelSceneButton>();
        Button("RetryBtn", root, 0.13f, 0.9f).gameObject.AddComponent<LevelSceneButton>();
        SoundButton(root, 0.21f, 0.9f);
        return root;
    }

    private static GameObject GamePauseDialog()
    {
        GameObject dialog = Node("GamePauseDialog");
        dialog.AddComponent<pausedd>();
        foreach (GUITexture button in DialogRow(dialog, "MainMenuBtn", "PlayBtn", "HowToPlayBtn", "ExitBtn"))
            button.gameObject.AddComponent<PauseDialogButtons>();
        return dialog;
    }

    private static GameObject LevelCompleteDialog()
    {
        GameObject dialog = Node("LevelCompleteDialog");
        dialog.AddComponent<completes>();
        GUIText title = Label("TitleTxt", dialog, 0.5f, 0.8f), items = Label("ItemsTxt", dialog, 0.5f, 0.55f), congrat = Label("CongratTxt", dialog, 0.5f, 0.7f);
        foreach (GUITexture button in DialogRow(dialog, "MainMenuBtn", "NextLevelBtn", "ExitBtn", "RetryBtn"))
        {
            LevelCompletedDialogButton buttons = button.gameObject.AddComponent<LevelCompletedDialogButton>();
            buttons.mCongrat = title;
            buttons.scoreTxt = items;
            buttons.congrata = congrat;
        }
        return dialog;
    }

    private static GameObject LevelFailedDialog()
    {
        GameObject dialog = Node("LevelFailedDialog");
        dialog.AddComponent<hyzapps>();
        foreach (GUITexture button in DialogRow(dialog, "MainMenuBtn", "RetryBtn"))
            button.gameObject.AddComponent<LevelFailedButtons>();
        return dialog;
    }

    /// <summary>The dialog's buttons side by side, a tenth of the width apart, centred in the lower part.</summary>
    private static GUITexture[] DialogRow(GameObject dialog, params string[] names)
    {
        GUITexture[] buttons = new GUITexture[names.Length];
        for (int i = 0; i < names.Length; i++)
            buttons[i] = Button(names[i], dialog, 0.5f + 0.1f * (i - (names.Length - 1) / 2f), 0.3f);
        return buttons;
    }

    private static void SoundButton(GameObject parent, float x, float y)
    {
        Sounds sounds = Button("SoundBtn", parent, x, y).gameObject.AddComponent<Sounds>();
        sounds.normImage = Art<Texture2D>("sound_on");
        sounds.presImage = Art<Texture2D>("sound_off");
    }

    private static GameObject Node(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj;
    }

    /// <summary>A GUITexture at (x, y) of the screen, at its script's resting scale.</summary>
    private static GUITexture Button(string name, GameObject parent, float x, float y, float width = 0.065f, float height = 0.11f)
    {
        GUITexture texture = Node(name, parent).AddComponent<GUITexture>();
        texture.transform.position = new Vector3(x, y, 0);
        texture.transform.localScale = new Vector3(width, height, 1);
        texture.texture = Art<Texture2D>(name);
        return texture;
    }

    private static GUITexture FullScreen(string name, GameObject parent) => Button(name, parent, 0.5f, 0.5f, 1, 1);

    private static GUIText Label(string name, GameObject parent, float x, float y)
    {
        GUIText text = Node(name, parent).AddComponent<GUIText>();
        text.transform.position = new Vector3(x, y, 0);
        return text;
    }

    private static SpriteRenderer Picture(string name, GameObject parent)
    {
        SpriteRenderer renderer = Node(name, parent).AddComponent<SpriteRenderer>();
        renderer.sprite = Art<Sprite>(name);
        return renderer;
    }

    private static T Art<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };
}
