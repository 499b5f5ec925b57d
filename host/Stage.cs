/*
 * Acts as the engine for the game's two scenes. The constructor builds the splash scene's managers
 * and fills SharedReferences' sprite and sound fields by reflection. When the gameplay scene
 * loads, OnSceneLoaded builds its texts, cards and chips, with each object's children in the order
 * that the game's scripts and ShowCard and ShowChip read them. Each component's Awake runs as it
 * is added, and Start runs on a scene's managers only after all of them are awake. Command turns a
 * typed line into a call or a click, and Show prints the screen and the sounds played since the
 * last Show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Does the engine's part for the game's two scenes: builds their objects, wakes and starts
    /// them, passes typed commands on as clicks and tells what the screen shows.
    /// </summary>
    public class Stage : IDisposable
    {
        /// <summary>
        /// Program prints this after any line that Command refuses.
        /// </summary>
        public const string Commands = "Commands: start, deal, hold N (card 1-5), draw, double, bonus, chip N (chip 1-10), quit";

        /// <summary>
        /// Holds only objects made without a parent; Dispose destroys these, and their children go
        /// with them.
        /// </summary>
        private readonly List<GameObject> Roots = new List<GameObject>();
        /// <summary>
        /// Holds every AudioSource made through Sound; Show lists the ones that are playing.
        /// </summary>
        private readonly List<AudioSource> Sounds = new List<AudioSource>();
        private Splash Splash;
        private Text[] Texts;
        public DeckManager Deck;
        public BonusManager Bonus;

        /// <summary>
        /// Listens for the gameplay scene before the splash's GameManager does, so that its
        /// objects exist when GameManager binds the credits.
        /// </summary>
        public Stage()
        {
            // This subscribes before GameManager's Awake subscribes, so when the gameplay scene
            // loads, this handler builds the scene's objects before GameManager's handler runs.
            SceneManager.sceneLoaded += OnSceneLoaded;
            List<GameObject> scene = new List<GameObject>();
            Add<GameManager>(scene);
            Add<SettingsManager>(scene);
            SharedReferences shared = Add<SharedReferences>(scene);
            // Each public Sprite field gets a sprite named after the field, so Show can print
            // sprite names. Each AudioSource field gets a child object named after the field with
            // Audio removed, so a field named WinAudio would be listed as Win.
            foreach (FieldInfo field in typeof(SharedReferences).GetFields())
            {
                if (field.FieldType == typeof(Sprite))
                {
                    field.SetValue(shared, new Sprite { name = field.Name });
                }
                else if (field.FieldType == typeof(AudioSource))
                {
                    field.SetValue(shared, Sound(Make(field.Name.Replace("Audio", ""), shared.transform)));
                }
            }
            Add<CreditManager>(scene);
            Splash = Add<Splash>(scene);
            // Start runs only here, after every splash-scene manager has run Awake.
            Start(scene);
        }

        private void OnSceneLoaded(Scene loaded, LoadSceneMode mode)
        {
            // Only the gameplay scene is built; any other scene is ignored.
            if (loaded.name != Constants.SCENE_GAMEPLAY) return;

            List<GameObject> scene = new List<GameObject>();
            Add<LayoutManager>(scene);
            Bonus = Add<BonusManager>(scene);
            // The fireworks start inactive; Show reports them once and then hides them again.
            Bonus.FireWorks = Make("FireWorks", null, false);
            // These are root objects under these names, and Show prints each one as name: text, in
            // this order.
            Texts = new[] { "Score Text", "Last Win Text", "Double To Text", "PlayerStatusText" }
                .Select(name => Make(name).AddComponent<Text>()).ToArray();

            // Until this assignment Deck is null, and Command and Show treat a null Deck as the
            // splash screen.
            Deck = Add<DeckManager>(scene);
            // The win image stays hidden until a win sets its sprite and shows it.
            Deck.WinImage = Make("Win Image", null, false).AddComponent<Image>();
            Deck.CardObjects = new GameObject[5];
            for (int i = 0; i < Deck.CardObjects.Length; i++)
            {
                // Laid out as Card.SetCard reads it; it shows its back until the first deal.
                GameObject card = Deck.CardObjects[i] = Make("Card " + (i + 1));
                card.AddComponent<Image>();
                // Children are made in the order 0 Back, 1 Face, 2 Dim, 3 Outline. Command and
                // ShowCard reach the face as child 1 and the dim layer as child 2.
                Make("Back", card.transform);
                GameObject face = Make("Face", card.transform, false);
                // The hold toggle lives on the face and starts with interactable off, so hold N
                // changes nothing until something turns interactable on.
                face.AddComponent<Toggle>().interactable = false;
                Make("Dim", card.transform, false);
                Make("Outline", card.transform);
                // Face children: 0 picture, 1 and 2 numbers, 3 and 4 symbols, 5 unused, 6 lock,
                // 7 small symbol.
                for (int part = 0; part < 8; part++)
                {
                    GameObject child = Make("Face " + part, face.transform);
                    // ShowCard reads part 1's text and part 7's sprite; parts 5 and 6 get no
                    // component.
                    if (part == 1 || part == 2)
                    {
                        child.AddComponent<Text>();
                    }
                    else if (part != 5 && part != 6)
                    {
                        child.AddComponent<Image>();
                    }
                }
            }
            Deck.ChipObjects = new GameObject[10];
            for (int i = 0; i < Deck.ChipObjects.Length; i++)
            {
                // Children: 0 circle, 1 back, 2 value; no chip shows until the bonus round.
                GameObject chip = Deck.ChipObjects[i] = Make("Chip " + (i + 1));
                // The Animator and the Button start disabled. While they stay that way, ShowChip
                // prints down and chip N does nothing.
                chip.AddComponent<Animator>().enabled = false;
                chip.AddComponent<Button>().enabled = false;
                // The chip's sound is listed under the chip's name, for example Chip 3.
                Sound(chip);
                Make("Circle", chip.transform, false).AddComponent<Image>();
                Make("Back", chip.transform, false);
                Make("Value", chip.transform, false).AddComponent<Image>();
            }
            Start(scene);
        }

        /// <summary>
        /// Passes one typed command on as a click or a toggle. False for a command that this
        /// screen has not, or a number out of range: nothing is changed then.
        /// </summary>
        public bool Command(string line)
        {
            // Empty entries are dropped, so runs of spaces act as one.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int number = 0;
            // For example, hold 3 splits into hold and 3 and sets number to 3. A third word, or a
            // second word that is not an int, is refused.
            if (words.Length == 0 || words.Length > 2 || (words.Length == 2 && !int.TryParse(words[1], out number)))
            {
                return false;
            }
            if (!Deck)
            {
                // Before the gameplay scene exists, only start is accepted; start followed by a
                // number is refused.
                if (line.Trim() != "start") return false;
                Splash.StartGame();
                return true;
            }

            // A command with a number is matched as its word plus N. So deal 2 matches no case and
            // returns false, and a bare hold or chip is refused too.
            switch (words.Length == 2 ? words[0] + " N" : words[0])
            {
                case "deal":
                    Deck.Deal();
                    return true;
                case "draw":
                    Deck.Draw();
                    return true;
                case "double":
                    CreditManager.Instance.InitDouble();
                    return true;
                case "bonus":
                    Deck.StartBonus();
                    return true;
                case "hold N":
                    // Numbers are 1-based: hold 1 toggles CardObjects[0].
                    if (number < 1 || number > Deck.CardObjects.Length) return false;
                    Toggle hold = Deck.CardObjects[number - 1].transform.GetChild(1).GetComponent<Toggle>();
                    // If the toggle is not interactable, this still returns true but changes
                    // nothing.
                    if (hold.interactable) hold.isOn = !hold.isOn;
                    return true;
                case "chip N":
                    if (number < 1 || number > Deck.ChipObjects.Length) return false;
                    Button button = Deck.ChipObjects[number - 1].GetComponent<Button>();
                    // The click goes through onClick only while the button is enabled; otherwise
                    // true is returned with nothing changed.
                    if (button.enabled) button.onClick.Invoke();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// What the screen shows now. The sounds and the fireworks that it tells of end with it.
        /// </summary>
        public string Show()
        {
            StringBuilder screen = new StringBuilder();
            if (!Deck)
            {
                screen.AppendLine("Splash: type start");
            }
            else
            {
                foreach (Text text in Texts)
                {
                    screen.AppendLine(text.gameObject.name + ": " + text.text);
                }
                screen.AppendLine("Cards: " + string.Join(" | ", Deck.CardObjects.Select(ShowCard)));
                // Chips are listed only while some chip's child 1, its back, is active.
                if (Deck.ChipObjects.Any(chip => chip.transform.GetChild(1).gameObject.activeSelf))
                {
                    screen.AppendLine("Chips: " + string.Join(" | ", Deck.ChipObjects.Select((chip, i) => (i + 1) + " " + ShowChip(chip))));
                }
                if (Bonus.FireWorks.activeSelf)
                {
                    screen.AppendLine("Fireworks!");
                    // The fireworks are hidden once reported, so each show is printed once;
                    // ShowFireWorks hides them and shows them again for the next.
                    Bonus.FireWorks.SetActive(false);
                }
                if (Deck.WinImage.gameObject.activeSelf)
                {
                    screen.AppendLine("Win: " + Deck.WinImage.sprite.name.Replace("Sprite", ""));
                }
            }
            List<AudioSource> played = Sounds.Where(sound => sound.isPlaying).ToList();
            if (played.Count > 0)
            {
                screen.AppendLine("Sounds: " + string.Join(", ", played.Select(sound => sound.gameObject.name)));
                // Each sound is stopped after it is listed, so it appears in only one Show.
                played.ForEach(sound => sound.Stop());
            }
            // A blank line ends each screen.
            return screen.AppendLine().ToString();
        }

        public void Dispose()
        {
            // Unsubscribing means later scene loads no longer build objects for this stage.
            SceneManager.sceneLoaded -= OnSceneLoaded;
            Roots.ForEach(UnityEngine.Object.Destroy);
        }

        private static string ShowCard(GameObject card)
        {
            Transform face = card.transform.GetChild(1);
            if (!face.gameObject.activeSelf) return "back";
            // The card is shown as its number text plus the small symbol's sprite name with Sprite
            // and OutlinedWhite removed.
            string shown = face.GetChild(1).GetComponent<Text>().text + " " + face.GetChild(7).GetComponent<Image>().sprite.name.Replace("Sprite", "").Replace("OutlinedWhite", "");
            if (face.GetComponent<Toggle>().isOn) shown += " held";
            if (card.transform.GetChild(2).gameObject.activeSelf) shown += " dim";
            return shown;
        }

        private static string ShowChip(GameObject chip)
        {
            Animator animator = chip.GetComponent<Animator>();
            // A disabled animator prints down; flashing is added once the flash trigger has been
            // set.
            if (!animator.enabled) return "down";
            string shown = chip.transform.GetChild(2).GetComponent<Image>().sprite.name.Replace("Sprite", "");
            return animator.GetBool("flash") ? shown + " flashing" : shown;
        }

        private GameObject Make(string name, Transform parent = null, bool active = true)
        {
            GameObject made = new GameObject(name);
            made.SetActive(active);
            // Parentless objects go to Roots for Dispose; children are reached through their
            // parent.
            if (parent)
            {
                made.transform.SetParent(parent);
            }
            else
            {
                Roots.Add(made);
            }
            return made;
        }

        private T Add<T>(List<GameObject> scene) where T : MonoBehaviour, new()
        {
            // Each manager gets its own object named after its type. That object is added to the
            // scene list so that Start reaches it, while AddComponent runs Awake at once.
            GameObject made = Make(typeof(T).Name);
            scene.Add(made);
            return made.AddComponent<T>();
        }

        private AudioSource Sound(GameObject on)
        {
            AudioSource sound = on.AddComponent<AudioSource>();
            Sounds.Add(sound);
            return sound;
        }

        /// <summary>
        /// Calls Start on the scene's objects once all are awake, as Unity does before the first frame.
        /// </summary>
        private static void Start(List<GameObject> scene)
        {
            scene.ForEach(made => made.SendMessage("Start"));
        }
    }
}
