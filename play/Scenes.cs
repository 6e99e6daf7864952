// The scenes in build order, as code: each makes its objects and sets the fields an Inspector would. Art is left out: sprites, clips and sounds are blank placeholders with names.
using GeekGame.Input;
using MalbersAnimations;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Play
{
    /// <summary>
    /// Each builder runs when SceneManager loads its name. It creates the objects and wires the
    /// fields and listeners, and the game's own scripts supply the behaviour.
    /// </summary>
    public static class Scenes
    {
        public static void Register()
        {
            SceneManager.Add("Splash", Splash);
            SceneManager.Add("Menu", Menu);
            SceneManager.Add("Menu2", Menu2);
            // All 60 level names share one builder, so Level1 through Level60 get identical
            // content.
            for (int i = 1; i <= 60; i++) SceneManager.Add("Level" + i, Level);
            // The loading screen is registered as a prefab built by LoadingPrefab, not as a scene.
            Resources.Add("LoadingScreen", Engine.Prefab(LoadingPrefab));
        }

        /// <summary>
        /// The tag is set at creation. Because the position is local and applied after parenting,
        /// x, y and z are relative to the parent, or world coordinates when there is none.
        /// </summary>
        static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
        {
            var g = new GameObject(name) { tag = tag };
            g.transform.parent = parent?.transform;
            g.transform.localPosition = new Vector3(x, y, z);
            return g;
        }

        /// <summary>
        /// Hidden returns the same object, so it can wrap an object inline where it is made.
        /// </summary>
        static GameObject Hidden(GameObject g)
        {
            g.SetActive(false);
            return g;
        }

        /// <summary>
        /// The placeholders carry only a name, which is what Look prints, for example "sprite
        /// acik".
        /// </summary>
        static Sprite Art(string name) => new Sprite { name = name };
        static AudioClip Sound(string name) => new AudioClip { name = name };
        static AnimationClip Clip(string name, float length, bool loop) => new AnimationClip { name = name, length = length, isLooping = loop };

        static Image Img(string name, GameObject parent, string sprite = null)
        {
            var i = Obj(name, parent).AddComponent<Image>();
            // A null sprite name leaves the image blank.
            i.sprite = sprite == null ? null : Art(sprite);
            return i;
        }

        static Text Label(string name, GameObject parent, string text = "")
        {
            var t = Obj(name, parent).AddComponent<Text>();
            t.text = text;
            return t;
        }

        /// <summary>
        /// The button gets an Image and a Button with no listeners; callers wire them with Click.
        /// </summary>
        static GameObject Btn(string name, GameObject parent = null)
        {
            var b = Obj(name, parent);
            b.AddComponent<Image>();
            b.AddComponent<Button>();
            return b;
        }

        // What an Inspector onClick would call.
        static void Click(GameObject button, System.Action call) => button.GetComponent<Button>().onClick.AddListener(call);

        /// <summary>
        /// The camera sits at the root with a tag. It is moved along y and z and pitched about x.
        /// Depth orders drawing, so a depth-1 camera draws after one at 0.
        /// </summary>
        static Camera Cam(string name, float depth, string tag, float y, float z, float pitch)
        {
            var c = Obj(name, null, 0, y, z, tag);
            c.transform.localRotation = Quaternion.Euler(pitch, 0, 0);
            var cam = c.AddComponent<Camera>();
            cam.depth = depth;
            return cam;
        }

        // The clips every fighter plays; idle and run loop.
        static Animation Anims(GameObject g, params AnimationClip[] clips)
        {
            var a = g.AddComponent<Animation>();
            // Each clip is stored under its own name, which Fighter relies on when it fills fields
            // by name.
            foreach (AnimationClip c in clips) a.AddClip(c, c.name);
            return a;
        }

        // LoadScene with the buttons of the 60 levels, shown in the menu, hidden in a level.
        static void Levels(bool shown)
        {
            var levels = Obj("Levels");
            // In the menu, the 60 buttons sit directly under Levels. In a level, they sit under a
            // hidden Bolumler, so they are not shown there.
            var buttons = shown ? levels : Hidden(Obj("Bolumler", levels));
            var ls = levels.AddComponent<LoadScene>();
            ls.kilittexture = Art("kilit");
            ls.aciktexture = Art("acik");
            // The array is filled by index, so Leveller[0] is Bolum1 and Leveller[59] is Bolum60.
            ls.Leveller = new Image[60];
            for (int i = 0; i < 60; i++)
            {
                ls.Leveller[i] = Btn("Bolum" + (i + 1), buttons).GetComponent<Image>();
                // Every level button starts with the acik art.
                ls.Leveller[i].sprite = Art("acik");
            }
        }

        // Gold, heals and arrows, with their labels under the given object, else under each manager.
        static void Managers(GameObject labels)
        {
            var para = Obj("Para");
            // With labels null, as in Menu2, each text sits under its own manager. In a level, all
            // three go under the HUD.
            para.AddComponent<MoneyManager>().moneyText = Label("ParaYazi", labels ?? para);
            var can = Obj("Can");
            can.AddComponent<CanManager>().canText = Label("CanYazi", labels ?? can);
            var ok = Obj("Ok");
            ok.AddComponent<ArrowManager>().ArrowText = Label("OkYazi", labels ?? ok);
        }

        static void Splash()
        {
            Cam("Main Camera", 0, "MainCamera", 0, -10, 0);
            var fade = Obj("Splash").AddComponent<SplashFade>();
            fade.splashImage = Img("Logo", null, "logo");
            // loadLevel names the scene that follows the splash.
            fade.loadLevel = "Menu";
        }

        static void Menu()
        {
            Cam("Main Camera", 0, "MainCamera", 0, -10, 0);
            var dil = Obj("Dil");
            var d = dil.AddComponent<Dil>();
            d.kilittextureTr = Art("kilit_tr");
            d.kilittextureEng = Art("kilit_eng");
            // This makes four buttons under Dil, named language plus "Butonu", with no listeners
            // wired here.
            foreach (string lang in new[] { "Turkce", "ingilizce", "Arapca", "Rusca" }) Btn(lang + "Butonu", dil);

            Levels(true);

            var uc = Obj("LevelKilit");
            var lk = uc.AddComponent<LevelKilit>();
            lk.kilittexture = Art("kilit");
            lk.aciktexture = Art("acik");
            lk.Leveller = new Image[3];
            lk.LevelSayilari = new Text[3];
            for (int i = 0; i < 3; i++)
            {
                lk.Leveller[i] = Img("Uc" + (i + 1), uc, "acik");
                // Each of the three Uc images carries its own Text child.
                lk.LevelSayilari[i] = Label("UcSayi" + (i + 1), lk.Leveller[i].gameObject);
            }

            // The Sahne button's SahneYukle names Menu2.
            Btn("Sahne").AddComponent<Sahne>().SahneYukle = "Menu2";
            var links = Btn("Linkler").AddComponent<LaunchURL>();
            links.URL = "https://example.com/1";
            links.URL2 = "https://example.com/2";
            links.URL3 = "https://example.com/3";
            links.URL4 = "https://example.com/4";
            links.URL5 = "https://example.com/5";
            links.URL6 = "https://example.com/6";
            Btn("Cikis").AddComponent<Exit>();
            Obj("ReklamGizle").AddComponent<ReklamGizle>();
            Btn("Oyna").AddComponent<ButtonSound>().sound = Sound("tik");
        }

        static void Menu2()
        {
            Cam("Main Camera", 0, "MainCamera", 1, -4, 0);
            var shop = Obj("Shop");
            var es = shop.AddComponent<EnvanterSecim>();
            // Every public GameObject field of EnvanterSecim gets a new button named after the
            // field. This must run before the two loops below read those fields.
            foreach (var f in typeof(EnvanterSecim).GetFields())
                if (f.FieldType == typeof(GameObject)) f.SetValue(es, Btn(f.Name, shop));
            // All three buy buttons call the same SatınAl, and all three select buttons call the
            // same Secim.
            foreach (GameObject b in new[] { es.SatinAlButton, es.SatinAlButton2, es.SatinAlButton3 }) Click(b, es.SatınAl);
            foreach (GameObject b in new[] { es.SecimButton, es.SecimButton2, es.SecimButton3 }) Click(b, es.Secim);

            Managers(null);

            // The preview models and bows are children of Onizleme, which carries RotateObject and
            // a collider.
            var onizleme = Obj("Onizleme");
            onizleme.AddComponent<RotateObject>();
            onizleme.AddComponent<CapsuleCollider>();
            var secim = Obj("Secim");
            var ch = secim.AddComponent<Choosen>();
            ch.Ertugruls = Obj("Ertugrul", onizleme);
            ch.Osmans = Obj("Osman", onizleme);
            ch.Turguts = Obj("Turgut", onizleme);
            ch.Yay1 = Obj("Yay1", onizleme);
            ch.Yay2 = Obj("Yay2", onizleme);
            ch.ErtText = Label("ErtText", secim, "Ertuğrul").gameObject;
            ch.OsmanText = Label("OsmanText", secim, "Osman").gameObject;
            ch.TurgutText = Label("TurgutText", secim, "Turgut").gameObject;
            // The lock image sits under TurgutText and starts hidden.
            ch.TurgutKilit = Hidden(Img("TurgutKilit", ch.TurgutText, "kilit").gameObject);
            ch.SecimButton = Btn("KarakterSec", secim);
            Click(ch.SecimButton, ch.Secim);
            // Choosing a character leads to Level1.
            ch.loadLevel = "Level1";
            Btn("Geri").AddComponent<Sahne>().SahneYukle = "Menu";
        }

        // Mob, Bot, Kurt and Rehine name their clips alike: run, idle, dead and attackClip; idle and run loop.
        static T Fighter<T>(GameObject g) where T : MonoBehaviour, new()
        {
            // Dead lasts 1.5 s and the other clips 1 s; only idle and run loop.
            var clips = new[] { Clip("run", 1, true), Clip("idle", 1, true), Clip("dead", 1.5f, false), Clip("attack", 1, false) };
            Anims(g, clips);
            T m = g.AddComponent<T>();
            // Each clip fills the field of its own name, except attack, which goes to attackClip.
            // The target type therefore needs public fields named run, idle, dead and attackClip.
            foreach (AnimationClip c in clips) typeof(T).GetField(c.name == "attack" ? "attackClip" : c.name).SetValue(m, c);
            return m;
        }

        static void Level()
        {
            // Fog is switched on for the level, and Look reports it per camera.
            RenderSettings.fog = true;
            // The main camera sits 8 up and 10 behind the origin, pitched down 30°.
            var main = Cam("Main Camera", 0, "MainCamera", 8, -10, 30);
            main.gameObject.AddComponent<Fog>();
            // The map camera is 40 up and 40 ahead, pitched 90° to look straight down. With depth
            // 1, it draws over the main camera.
            Cam("HaritaKamerasi", 1, "Untagged", 40, 40, 90);
            // The ground box is centred at y -0.5 with height 1, so its top lies at y 0. Centred
            // at z 40 and 400 deep, it spans z -160 to 240.
            Obj("Zemin", null, 0, -0.5f, 40).AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
            // This is the JoystickMove that Do's stick line writes to through its instance.
            Obj("Joystick").AddComponent<JoystickMove>();

            // All Mob and Bot copies share this blood prefab.
            GameObject blood = Engine.Prefab(() => { var k = Obj("KanEfekti"); k.AddComponent<ParticleSystem>(); return k; });
            GameObject arrow = Engine.Prefab(() =>
            {
                // The arrow is a trigger with gravity off. Figher.Bow launches it forward at
                // okHizi and destroys it after 3 s.
                var o = Obj("OkAtis", null, 0, 0, 0, "Arrow");
                o.AddComponent<BoxCollider>().isTrigger = true;
                o.AddComponent<Rigidbody>().useGravity = false;
                return o;
            });

            // The player.
            var player = Obj("Player", null, 0, 0, 0, "Player");
            player.AddComponent<Rigidbody>();
            player.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
            player.AddComponent<Animator>();
            var fighter = player.AddComponent<Figher>();
            fighter.okPrefab = arrow;
            // The Unity component is given the main camera's transform.
            player.AddComponent<Unity>().cam = main.transform;
            var be = player.AddComponent<BloodEffect>();
            // The blood particles sit 1 up and 0.5 ahead of the player.
            var kan = Obj("Kan", player, 0, 1, 0.5f);
            kan.AddComponent<ParticleSystem>();
            be.blood = kan.transform;
            var env = Obj("Envanter").AddComponent<Envanter>();
            env.Ertugrul = Obj("Ertugrul", player);
            env.Osman = Obj("Osman", player);
            env.Turgut = Obj("Turgut", player);
            foreach (string item in new[] { "Yay1", "Yay2", "YayCantasi" }) Obj(item, player);
            // The nine swords sit on the player's right at x 0.4, and the seven shields on the
            // left at x -0.4.
            for (int i = 1; i <= 9; i++) Obj("Klc" + i, player, 0.4f, 1, 0.5f);
            for (int i = 1; i <= 7; i++) Obj("Kalkan" + i, player, -0.4f, 1, 0.3f);
            // The lookups work because Klc1 and Yay1 were just created active under the player.
            player.AddComponent<MInventory>().Inventory = new[] { GameObject.Find("Klc1"), GameObject.Find("Yay1") };
            var sword = Obj("Kilic", player, 0, 1, 1.2f);
            var sc = sword.AddComponent<CapsuleCollider>();
            sc.isTrigger = true;
            sc.radius = 0.4f;
            // atak sits on a trigger capsule of radius 0.4, placed 1.2 ahead at chest height.
            sword.AddComponent<atak>();
            // Do's mount command looks for this object by name.
            Obj("Bozkurt", null, 4, 0, 0);

            // Enemies, the boss among them.
            Mob Enemy(string name, float x, float z, int health)
            {
                // The Enemy tag is what Figher.FindClosestEnemy searches for.
                var e = Obj(name, null, x, 0, z, "Enemy");
                e.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
                // The agent's speed matches the Mob's speed of 3.
                e.AddComponent<NavMeshAgent>().speed = 3;
                var m = Fighter<Mob>(e);
                m.speed = 3;
                m.range = 2;
                m.rangeOfTheView = 12;
                m.maxHealth = health;
                m.attackStrenght = 10;
                m.blood = blood;
                return m;
            }
            Enemy("Dusman1", -6, 22, 100);
            Enemy("Dusman2", 6, 28, 100);
            // The boss Mob is a third enemy with 300 health, at z 60.
            var bossMob = Enemy("BasDusman", 0, 60, 300);
            var menus = Obj("Menuler");
            var boss = Obj("Boss").AddComponent<Boss>();
            boss.target = bossMob;
            // The boss's over menu starts hidden. Its Devam button calls ResumeMethod.
            boss.OverMenu = Hidden(Btn("BossMenu", menus));
            Click(Btn("Devam", boss.OverMenu), boss.ResumeMethod);
            // This one hidden level menu is shared by Emanetci, Level and LevelUp.
            var levelMenu = Hidden(Btn("LevelMenu", menus));
            // The level menu's buttons: LoadScene for Restart and the next level (its Start also lifts the pause
            // that a reload carries over), Sahne back to the menu.
            Levels(false);

            // The ally bot and the wolf follow the player.
            var karakter = Obj("Karakter", null, 2, 0, -2, "Player");
            karakter.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
            // The bot moves by NavMeshAgent at speed 12.
            karakter.AddComponent<NavMeshAgent>().speed = 12;
            karakter.AddComponent<AudioSource>();
            var bot = Fighter<Bot>(karakter);
            bot.range = 2;
            bot.range2 = 3;
            bot.rangeOfTheView = 12;
            bot.maxHealth = 150;
            bot.attackStrenght = 20;
            bot.OverMenu = Hidden(Btn("BotMenu", menus));
            bot.Canbar = Img("BotCanBar", karakter, "bar");
            // A canvas 2.2 above the bot holds its health bar background.
            bot.CanbarArka = Obj("BotCanArka", karakter, 0, 2.2f, 0).AddComponent<Canvas>();
            bot.AtakSesi = Sound("kilic_sesi");
            bot.blood = blood;

            var kurtObj = Obj("Kurt", null, -2, 0, -2);
            kurtObj.AddComponent<AudioSource>();
            var kurt = Fighter<Kurt>(kurtObj);
            kurt.range = 2;
            kurt.range2 = 3;
            kurt.rangeOfTheView = 12;
            // Kurt moves by CharacterController rather than an agent.
            kurt.controller = kurtObj.AddComponent<CharacterController>();
            kurt.speed = 12;
            kurt.maxHealth = 80;
            kurt.attackStrenght = 15;
            kurt.player = player;
            kurt.OverMenu = Hidden(Btn("KurtMenu", menus));
            kurt.Canbar = Img("KurtCanBar", kurtObj, "bar");
            kurt.CanbarArka = Obj("KurtCanArka", kurtObj, 0, 1.5f, 0).AddComponent<Canvas>();
            kurt.AtakSesi = Sound("kurt_sesi");

            // The Rehine object carries its own tag, Rehine, and moves by CharacterController.
            var rehineObj = Obj("Rehine", null, 20, 0, 10, "Rehine");
            var rehine = Fighter<Rehine>(rehineObj);
            rehine.range = 1.5f;
            rehine.controller = rehineObj.AddComponent<CharacterController>();
            rehine.speed = 4;
            rehine.rangeOfTheView = 8;
            rehine.maxHealth = 60;
            rehine.attackStrenght = 5;

            var emanetObj = Obj("Emanetci", null, -20, 0, 10);
            // The same idle clip is both added to the animation and given to Emanetci.
            var idle = Clip("idle", 1, true);
            Anims(emanetObj, idle);
            var trigger = emanetObj.AddComponent<BoxCollider>();
            trigger.isTrigger = true;
            // The trigger is 3 wide, 2 high and 3 deep.
            trigger.size = new Vector3(3, 2, 3);
            var emanet = emanetObj.AddComponent<Emanetci>();
            emanet.range = 6;
            emanet.idle = idle;
            // The menu, and the EmanetAlindi text inside it, start hidden.
            emanet.EmanetMenu = Hidden(Obj("EmanetMenu", menus));
            emanet.EmanetAlButton = Btn("EmanetAl", emanet.EmanetMenu);
            Click(emanet.EmanetAlButton, emanet.EmanetAl);
            emanet.EmanetAlindi = Hidden(Label("EmanetAlindi", emanet.EmanetMenu, "Emanet alındı").gameObject);
            // Emanetci gets the shared level menu.
            emanet.LeveMenu = levelMenu;

            // The goal, the experience goal and the two Destroy triggers.
            var hedef = Obj("Hedef", null, 0, 0, 80);
            var hb = hedef.AddComponent<BoxCollider>();
            hb.isTrigger = true;
            // The goal trigger is 8 by 4 by 8, centred at z 80.
            hb.size = new Vector3(8, 4, 8);
            hedef.AddComponent<Level>().LevelMenu = levelMenu;
            var levelUp = Obj("LevelUp").AddComponent<LevelUp>();
            // Three experience points are required.
            levelUp.GerekliExperience = 3;
            levelUp.LevelMenu = levelMenu;
            // The level menu's Devam button calls LevelUp's ResumeMethod.
            Click(Btn("Devam", levelMenu), levelUp.ResumeMethod);
            // Gecit is centred at z 40 and Son at x -30, z 50. Each gets a 6 by 4 by 2 trigger
            // with Destroy.
            foreach (var (name, x, z) in new[] { ("Gecit", 0f, 40f), ("Son", -30f, 50f) })
            {
                var d = Obj(name, null, x, 0, z);
                var dc = d.AddComponent<BoxCollider>();
                dc.isTrigger = true;
                dc.size = new Vector3(6, 4, 2);
                d.AddComponent<Destroy>();
            }

            // The HUD.
            var hud = Obj("HUD");
            // These five attack buttons belong to Envanter and call CanBari's attacks, wired
            // further down.
            env.SaldirKilic = Btn("SaldirKilic", hud);
            env.Saldir2 = Btn("Saldir2", hud);
            env.Saldir3 = Btn("Saldir3", hud);
            env.Saldir4 = Btn("Saldir4", hud);
            env.SaldirYay = Btn("SaldirYay", hud);
            var kilicButonu = Btn("KilicButonu", hud);
            // KilicButonu selects the sword, and ButtonBas below also holds its Button.
            Click(kilicButonu, env.KiliciSec);
            Click(Btn("YayButonu", hud), env.YayiSec);
            var gorev = Obj("Gorev").AddComponent<Gorev>();
            gorev.EnvanterPanel = Obj("EnvanterPanel", hud);
            var canBari = Obj("CanBari").AddComponent<CanBari>();
            // The health and experience bars both use the bar art.
            canBari.canbar = Img("CanBar", hud, "bar");
            canBari.exbar = Img("ExpBar", hud, "bar");
            // experienceBase is set to 5.
            canBari.experienceBase = 5;
            // This is the player's over menu, hidden at start.
            canBari.OverMenu = Hidden(Btn("OverMenu", menus));
            // The level menu and the four over menus each have an AnaMenu, Sahne back to the menu.
            foreach (GameObject menu in new[] { levelMenu, boss.OverMenu, bot.OverMenu, kurt.OverMenu, canBari.OverMenu })
                Btn("AnaMenu", menu).AddComponent<Sahne>().SahneYukle = "Menu";
            Click(env.SaldirKilic, canBari.Saldiri1);
            Click(env.Saldir2, canBari.Saldiri2);
            Click(env.Saldir3, canBari.Saldiri3);
            Click(env.Saldir4, canBari.Saldiri4);
            Click(env.SaldirYay, canBari.SaldiriYay);
            var enemyCan = Obj("EnemyCan").AddComponent<EnemyCan>();
            // The enemy health panel sits under the HUD, and its bar is a child of it.
            enemyCan.Enemmi = Obj("DusmanCan", hud);
            enemyCan.canbar = Img("DusmanCanBar", enemyCan.Enemmi, "bar");
            // The money, heal and arrow texts go under the HUD.
            Managers(hud);
            Obj("ButtonBas").AddComponent<ButtonBas>().Bas = kilicButonu.GetComponent<Button>();
            Obj("ReklamGoster").AddComponent<ReklamGoster>();
            Obj("FPS").AddComponent<FPSDisplay>();
        }

        static GameObject LoadingPrefab()
        {
            var root = Obj("LoadingScreen");
            var ls = root.AddComponent<LoadingScreen>();
            // The loading screen's panel uses the siyah art, and its text is "Yükleniyor...".
            ls.panel = Img("Panel", root, "siyah");
            ls.text = Label("Yukleniyor", root, "Yükleniyor...");
            return root;
        }
    }
}
