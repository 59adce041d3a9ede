// Plays the engine's part: builds each scene in code, runs a frame for each line of standard
// input and prints what the scripts did.
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.Object;

public class Program
{
    /// <summary>
    /// Objects of the current scene. Build resets button, player and boss to null, so Frame checks
    /// those three before using the others that Level makes.
    /// </summary>
    GameObject button, player, ground, cam, boss, legs, floor, enemy, zen;
    /// <summary>
    /// Name of the scene whose objects are loaded; after each frame it is compared with the active
    /// scene to see whether a script changed scene.
    /// </summary>
    string built;

    public static void Main()
    {
        var game = new Program();
        for (string line; (line = System.Console.ReadLine()) != null;) System.Console.WriteLine(game.Frame(line));
    }

    public Program()
    {
        // Build reads the active scene's name, so scene 0, "portada", must be loaded before Build
        // runs.
        SceneManager.scenesInBuild = new[] { "portada", "tutorial1", "N1_facil", "N2", "N3", "ganar", "GameOver" };
        SceneManager.LoadScene(0);
        Build();
    }

    public string Frame(string line)
    {
        // Empty entries are dropped, so an empty line still runs a whole frame but with no keys
        // down.
        var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        Input.SetKeysDown(words);
        // later is cleared before the due calls run, so any method they invoke again waits for the
        // next frame.
        var due = MonoBehaviour.later;
        MonoBehaviour.later = null;
        due?.Invoke();
        // The boss's animation ends the frame after BajaPantas is set, and its event calls PasarEscena.
        if (boss != null && boss.GetComponent<Animator>().GetBool("BajaPantas")) legs.SendMessage("PasarEscena");
        foreach (var word in words)
        {
            // Only the title screen has a button; elsewhere this does nothing.
            if (word == "boton") button?.SendMessage("CargarEcena");
            // Every other word acts on level objects, so scenes without a player skip them.
            if (player == null) continue;
            // Both the player and its ground check get the touch on the object tagged "suelo", or
            // its end for "-suelo".
            if (word == "suelo" || word == "-suelo")
                foreach (var touching in new[] { player, ground })
                    touching.SendMessage(word == "suelo" ? "OnCollisionStay2D" : "OnCollisionExit2D", new Collision2D { gameObject = floor });
            if (word == "enemigo") player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = enemy });
            // "calzones" hits the boss trigger with the player's collider, "zen" with the zen
            // object's.
            if (word == "calzones" || word == "zen")
                boss.SendMessage("OnTriggerEnter2D", (word == "zen" ? zen : player).GetComponent<Collider2D>());
        }
        // Each enabled behaviour gets one Update, then one FixedUpdate, so a frame is one 0.02 s
        // step.
        Send("Update");
        Send("FixedUpdate");
        // Only dynamic bodies move, by velocity times 0.02; a speed of 5 moves 0.10 a frame, while
        // the kinematic boss stays still.
        foreach (var body in FindObjectsOfType<Rigidbody2D>())
        {
            var at = body.transform.position;
            if (body.bodyType == RigidbodyType2D.Dynamic)
                body.transform.position = new Vector3(at.x + body.velocity.x * 0.02f, at.y + body.velocity.y * 0.02f, at.z);
        }
        // The state is read before any rebuild, so it shows the scene the frame ran in, e.g.
        // "portada -> tutorial1".
        var state = player == null ? built : State();
        if (SceneManager.GetActiveScene().name != built) Build();
        return state + " -> " + built;
    }

    string State()
    {
        var anima = player.GetComponent<Animator>();
        // Invariant formatting keeps '.' as the decimal point in every culture; facing is
        // localScale.x.
        return System.FormattableString.Invariant($"{built}: player {player.transform.position} v {player.GetComponent<Rigidbody2D>().velocity} facing {player.transform.localScale.x} Speed {anima.GetFloat("Speed")} Grounded {anima.GetBool("Grounded")} comprovarSuelo {player.GetComponent<MoverPersonaje>().comprovarSuelo} shown {player.GetComponent<SpriteRenderer>().enabled} sound {player.GetComponent<AudioSource>().isPlaying}; camera {cam.transform.position}; boss {boss.GetComponent<Rigidbody2D>().bodyType} BajaPantas {boss.GetComponent<Animator>().GetBool("BajaPantas")}; legs v {legs.GetComponent<Rigidbody2D>().velocity}");
    }

    static void Send(string message)
    {
        // The list is taken once, so objects made during the loop get no call until the next Send.
        foreach (var behaviour in FindObjectsOfType<MonoBehaviour>())
            if (behaviour.enabled) behaviour.Call(message, null);
    }

    void Build()
    {
        built = SceneManager.GetActiveScene().name;
        // Clearing drops the old scene's objects, so type and tag lookups see only the new scene.
        SceneManager.objects.Clear();
        button = player = boss = null;
        // Calls invoked in the old scene are dropped with it.
        MonoBehaviour.later = null;
        if (built == "portada") new GameObject("portada", typeof(saltoenportada));
        if (built == "portada") button = new GameObject("boton", typeof(Cargar));
        if (built == "GameOver") new GameObject("GameOver", typeof(RestartGame));
        if (built == "ganar") new GameObject("ganar", typeof(ganar));
        if (built == "tutorial1") new GameObject("tutorial", typeof(PasarTutorial));
        // Levels are the scenes whose names start with 'N': N1_facil, N2 and N3.
        if (built == "tutorial1" || built[0] == 'N') Level();
        // Start is sent once every object exists, so scripts can find one another by tag.
        Send("Start");
    }

    void Level()
    {
        player = new GameObject("player", typeof(Rigidbody2D), typeof(Animator), typeof(SpriteRenderer),
            typeof(AudioSource), typeof(Collider2D), typeof(MoverPersonaje)) { tag = "Player" };
        player.GetComponent<MoverPersonaje>().velocidad = 5;
        player.GetComponent<MoverPersonaje>().fuerzaSalto = 250;
        player.GetComponent<AudioSource>().clip = new AudioClip { length = 1 };
        ground = new GameObject("ground check", typeof(CheckGround));
        // The ground check is a child of the player, so a lookup upward from it reaches the
        // player.
        ground.transform.parent = player.transform;
        cam = new GameObject("camera", typeof(CameraFollow));
        cam.transform.position = new Vector3(0, 0, -10);
        var follow = cam.GetComponent<CameraFollow>();
        follow.follow = player;
        // With these bounds the camera's x stays within -0.2 to 0.2.
        follow.minCamPos = new Vector2(-0.2f, -1);
        follow.maxCamPos = new Vector2(0.2f, 1);
        boss = new GameObject("boss", typeof(Animator), typeof(Rigidbody2D), typeof(Calzones)) { tag = "boss" };
        boss.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        legs = new GameObject("legs", typeof(Rigidbody2D), typeof(moverPiernas));
        legs.GetComponent<moverPiernas>().acceleration = new Vector2(3, 0);
        // Floor, enemy and zen carry only tags and serve as the other side of collisions and
        // triggers.
        floor = new GameObject("floor") { tag = "suelo" };
        enemy = new GameObject("enemy") { tag = "enemigo" };
        zen = new GameObject("zen", typeof(Collider2D)) { tag = "zen" };
    }
}
