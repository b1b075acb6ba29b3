/*
 * Exercises the game through xUnit tests that open scenes, pass command lines to Program.Executar,
 * and then read back positions, texts, animator flags, audio and PlayerPrefs. Engine,
 * GameObject.Find and PlayerPrefs are reached through static members, so the assembly attribute
 * runs the tests one at a time. The constructor calls Program.Iniciar before each test. Small
 * helpers send lines, load scenes, wait on conditions and look up components by object name. Fixed
 * seeds passed to Random.InitState make the scenery and bone heights repeatable.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the game, played as a player does, with keys, clicks and sliders, through the
/// example's scenes; the last three through a few objects made the same way.
/// </summary>
public class JogosTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Program.Iniciar runs once per test before any
    /// line is played.
    /// </summary>
    public JogosTests() => Program.Iniciar();

    /// <summary>
    /// Lines go to Program.Executar one at a time, in the order given; a test's timing depends on
    /// that order.
    /// </summary>
    static void Jogar(params string[] linhas)
    {
        foreach (var linha in linhas)
            Program.Executar(linha);
    }

    /// <summary>
    /// Looks the object up by name on each call, so it finds whichever object carries the name at
    /// that moment, such as a scene's newly loaded Canvas.
    /// </summary>
    static T Em<T>(string nome) => GameObject.Find(nome).GetComponent<T>();

    static string Texto(string nome) => Em<Text>(nome).text;

    /// <summary>
    /// Every test that opens a scene plays the same 0.02 step straight after loading, so the scene
    /// has run once before anything is read.
    /// </summary>
    static void Abrir(string cena)
    {
        SceneManager.LoadScene(cena);
        Jogar("0.02");
    }

    /// <summary>
    /// Plays frame by frame until the condition holds, for 40 s at the most.
    /// </summary>
    static void Ate(Func<bool> condicao)
    {
        // Both the limit and the condition are checked before each frame, so a condition that
        // already holds plays no frame at all.
        for (var i = 0; i < 2000 && !condicao(); i++)
            Engine.Run(Time.deltaTime);
        // Checks the condition once more after the loop, so running out of frames fails the test
        // here.
        Assert.True(condicao());
    }

    /// <summary>
    /// Only x is compared, and the difference is signed: an object 1 unit ahead of the player gives
    /// 1 &lt; 1.2, and one behind also passes. A missing object makes the pattern fail, so the
    /// result is false.
    /// </summary>
    static bool Perto(string nome, string jogador, float distancia) =>
        GameObject.Find(nome) is GameObject objeto && objeto.transform.position.x - GameObject.Find(jogador).transform.position.x < distancia;

    // Menu

    [Fact]
    public void JogarEscondeOMenuEAbreAFase01UmSegundoDepois()
    {
        // Clicking at 0.1 s and then playing 0.98 s still leaves Menu, while 0.02 s more reaches
        // Fase01, so the load falls about one second after the click.
        Jogar("0.1", "click Jogar");
        Assert.Null(GameObject.Find("Jogar"));
        Assert.True(Em<Animator>("CarregadorFase").GetBool("Inicio"));
        Jogar("0.98");
        Assert.Equal("Menu", Engine.SceneName);
        Jogar("0.02");
        Assert.Equal("Fase01", Engine.SceneName);

        Abrir("TelaDeTransicao");
        Jogar("click Voltar", "1");
        Assert.Equal("Menu", Engine.SceneName);
    }

    [Fact]
    public void SairEncerraAPartidaNoMenuENosResultados()
    {
        Jogar("0.1", "click Sair");
        Assert.True(Engine.HasQuit);
        // Starting over makes the second HasQuit check come from the results screen's Sair, not
        // the menu's.
        Program.Iniciar();
        Abrir("TelaDeTransicao");
        Jogar("click Sair");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void VolumeVaiParaAMusicaEVoltaSalvo()
    {
        Jogar("0.1");
        Assert.Equal(1f, Em<AudioSource>("Musica").volume);
        Jogar("slide Volume 0.3", "0.1");
        Assert.Equal(0.3f, Em<AudioSource>("Musica").volume);
        // Reopening Menu builds a new slider, so its 0.3 must come from the saved volume.
        Abrir("Menu");
        Assert.Equal(0.3f, Em<Slider>("Volume").value);
    }

    [Fact]
    public void TamanhoDaUIEscalaOMenuEAsFases()
    {
        // The menu's Canvas is checked on x and each phase's on y, so both axes are covered.
        Jogar("0.1", "slide TamanhoUI 0.5", "0.1");
        Assert.Equal(0.5f, Em<RectTransform>("Canvas").localScale.x);
        foreach (var fase in new[] { "Fase01", "Fase02" })
        {
            Abrir(fase);
            Assert.Equal(0.5f, Em<RectTransform>("Canvas").localScale.y);
        }
    }

    // Fase01

    [Theory]
    [InlineData("Player01", "UpArrow", "DownArrow")]
    [InlineData("Player02", "W", "S")]
    public void PulaComSomEAgachaPuxandoParaBaixo(string jogador, string pular, string agachar)
    {
        Abrir("Fase01");
        // The 0.5 s before the key gives the player time on the ground first.
        Jogar("0.5", "0.1 " + pular);
        var corpo = Em<Rigidbody2D>(jogador);
        Assert.True(corpo.velocity.y > 0);
        Assert.True(Em<AudioSource>("AudioController").isPlaying);
        var subindo = corpo.velocity.y;
        Jogar("0.1 " + agachar);
        Assert.True(Em<Animator>(jogador).GetBool("Agachar"));
        // With gravityScale 1, gravity alone takes about 9.81 × 0.1 ≈ 0.98 off the speed in 0.1 s,
        // so a drop of more than 2 shows that crouching pulls down harder.
        Assert.True(corpo.velocity.y < subindo - 2);
    }

    [Fact]
    public void SoPulaDoChao()
    {
        Abrir("Fase01");
        Jogar("0.5", "0.1 UpArrow");
        var corpo = Em<Rigidbody2D>("Player01");
        var subindo = corpo.velocity.y;
        // A second press while airborne must not raise the rising speed; after 2 s the player is
        // down and can jump again.
        Jogar("0.1 UpArrow");
        Assert.True(corpo.velocity.y < subindo);
        Jogar("2", "0.1 UpArrow");
        Assert.True(corpo.velocity.y > 0);
    }

    [Fact]
    public void MoedaVaiParaQuemATocaEFicaSalva()
    {
        Abrir("Fase01");
        Ate(() => GameObject.Find("Moeda(Clone)") != null);
        // The first coin is expected once the camera timer reaches 5 s, allowing two 0.02 frames
        // of delay.
        Assert.InRange(Em<CameraMovimento>("Main Camera").temporizador, 5, 5.04f);
        Ate(() => Perto("Moeda(Clone)", "Player02", 1.2f));
        // Only Player02 jumps, so the coin must go to Player02 alone and its score01/score02 split
        // is saved.
        Jogar("0.6 W");
        Assert.Equal(("0", "1"), (Texto("Moedas01"), Texto("Moedas02")));
        Assert.Equal(1, PlayerPrefs.GetInt("score02"));
    }

    [Fact]
    public void MoedaPassaPorQuemNaoPulaESePerdeForaDaVista()
    {
        Abrir("Fase01");
        // Coins still arrive with SpawnObjetos switched off, as the waits below rely on.
        GameObject.Find("SpawnObjetos").SetActive(false);
        Ate(() => Perto("Moeda(Clone)", "Player01", 1.2f));
        Jogar("0.6 UpArrow");
        Assert.Equal(("1", "0"), (Texto("Moedas01"), Texto("Moedas02")));
        // The second coin gets no jump; it must pass both players and be destroyed later without
        // changing either saved score.
        Ate(() => GameObject.Find("Moeda(Clone)") != null);
        var moeda = GameObject.Find("Moeda(Clone)");
        Ate(() => !moeda);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("score01"), PlayerPrefs.GetInt("score02")));
    }

    [Fact]
    public void ObstaculoTiraUmaVidaSoEZeroVidasLevamAFase02()
    {
        Abrir("Fase01");
        // Once Player02 is down to 2, one more second must leave Player01 at 3, so an obstacle
        // costs a life only to the one it reaches.
        Ate(() => Em<VidasPlayer2>("Player02").Vidas02 == 2);
        Assert.Equal("2", Texto("ContagemVidas02"));
        Jogar("1");
        Assert.Equal(3, Em<Vidas>("Player01").Vidas01);
        Ate(() => Engine.SceneName == "Fase02");
    }

    [Fact]
    public void QuemPulaOObstaculoFicaComAVidaEQuemNaoPulaPerdeUma()
    {
        Abrir("Fase01");
        Ate(() => Perto("Frisbee01(Clone)", "Player02", 3));
        var frisbee = GameObject.Find("Frisbee01(Clone)");
        // Player02 jumps the frisbee; Player01 does not and must end with 2 lives while Player02
        // keeps 3.
        Jogar("0.7 W");
        Ate(() => Em<Vidas>("Player01").Vidas01 == 2);
        Assert.True(!frisbee);
        Assert.Equal(("2", 3), (Texto("ContagemVidas01"), Em<VidasPlayer2>("Player02").Vidas02));
    }

    [Fact]
    public void CenarioApareceEVaiEmboraForaDaVistaOuNoDestruido()
    {
        // With this seed the first turn of the clouds places none and the second Nuvem03.
        UnityEngine.Random.InitState(2);
        Abrir("Fase01");
        GameObject.Find("SpawnObjetos").SetActive(false);
        // At 5.1 s the first ground piece exists and no cloud is active; 5 s later the seeded
        // second turn shows Nuvem03.
        Jogar("5.1");
        var chao = GameObject.Find("Chao01(Clone)");
        Assert.True(chao);
        Assert.DoesNotContain(Engine.Objects, o => o.activeSelf && o.name.StartsWith("Nuvem"));
        Jogar("5");
        Assert.True(GameObject.Find("Nuvem03(Clone)"));
        Ate(() => !chao);

        Ate(() => GameObject.Find("Montanha(Clone)") != null);
        var montanha = GameObject.Find("Montanha(Clone)");
        var camera = GameObject.Find("Main Camera").transform;
        var x = 0f;
        Ate(() =>
        {
            // The offset is stored only while montanha still tests true, so x keeps the last
            // offset seen before it was destroyed.
            if (montanha)
                x = montanha.transform.position.x - camera.position.x;
            return !montanha;
        });
        // Gone on touching "Destruido" while still in view.
        Assert.True(x > -9);
    }

    [Fact]
    public void CamerasAndamEContamOTempo()
    {
        Abrir("Fase01");
        GameObject.Find("SpawnObjetos").SetActive(false);
        var camera = GameObject.Find("Main Camera").transform;
        // 0.02 from Abrir plus 0.9 puts the clock at 0.92 s with the camera still at 0. From 5.02
        // s to 11.02 s it goes from about 8 to about 21, roughly 13 units in 6 s.
        Jogar("0.9");
        Assert.Equal(0, camera.position.x);
        Jogar("4.1");
        Assert.InRange(camera.position.x, 7.9f, 8.1f);
        Jogar("6");
        Assert.InRange(camera.position.x, 20.8f, 21.2f);
        Assert.Equal(Em<CameraMovimento>("Main Camera").temporizador.ToString(), Texto("Tempo"));

        Abrir("Fase02");
        var movimento = Em<Movimentacao>("Main Camera");
        // Each pair is a timer mark and the speed expected just after it. From 9 s on, the speed
        // rises by 1.2 every 5 s.
        foreach (var (ate, velocidade) in new[] { (4f, 1.2f), (9f, 3.6f), (14f, 4.8f), (19f, 6f), (24f, 7.2f), (29f, 8.4f) })
        {
            // Runs exactly up to the mark. After the first 0.5 s sample the timer reads 4.5, so
            // the next run is 9 − 4.5 = 4.5 s.
            Engine.Run(ate - movimento.temporizador);
            var antes = movimento.transform.position.x;
            Engine.Run(0.5f);
            // Speed is distance over 0.5 s; the ±0.05 band allows about ±0.025 units of travel.
            Assert.InRange((movimento.transform.position.x - antes) / 0.5f, velocidade - 0.05f, velocidade + 0.05f);
        }
        Assert.Equal(movimento.temporizador.ToString(), Texto("Tempo"));
    }

    // Fase02

    [Fact]
    public void EspacoESViramAGravidadeEOSprite()
    {
        Abrir("Fase02");
        // Player02 starts Fase02 flipped; Space turns Player01 to gravityScale −1, and S brings
        // Player02 back to 1.
        Assert.True(Em<SpriteRenderer>("Player02").flipY);
        Jogar("0.1 Space");
        Assert.Equal((-1f, true), (Em<Rigidbody2D>("Player01").gravityScale, Em<SpriteRenderer>("Player01").flipY));
        Jogar("0.1 S");
        Assert.Equal((1f, false), (Em<Rigidbody2D>("Player02").gravityScale, Em<SpriteRenderer>("Player02").flipY));
    }

    [Fact]
    public void OssoTocadoTocaOSomEDaUmPonto()
    {
        // With this seed the first bone comes low, for Player01, and the second high, for Player02.
        UnityEngine.Random.InitState(7);
        Abrir("Fase02");
        // Each tuple gives which bone this is, its expected height, the player suffix for the HUD
        // text and the PlayerPrefs key it scores under.
        foreach (var (vez, y, jogador, chave) in new[] { (1, -0.2f, "01", "pontuacaoP1"), (2, -0.05f, "02", "pontuacaoP2") })
        {
            Ate(() => GameObject.Find("Osso(Clone)") != null);
            // Bone n is expected at a spawner timer of 1.5 × n s, with 0.06 s (three frames) of
            // slack.
            Assert.InRange(Em<OssosSpawn>("OssosSpawn").timer, 1.5f * vez, 1.5f * vez + 0.06f);
            var osso = GameObject.Find("Osso(Clone)");
            // The AudioSource is taken while the bone exists, so it can still be checked after the
            // bone is gone.
            var som = osso.GetComponent<AudioSource>();
            Assert.Equal(y, osso.transform.position.y);
            Ate(() => !osso);
            Assert.True(som.isPlaying);
            Assert.Equal("1", Texto("Pontos" + jogador));
            Assert.Equal(1, PlayerPrefs.GetInt(chave));
        }
    }

    [Fact]
    public void QuemSaiDaVistaEstaForaEOsDoisForaLevamAosResultados()
    {
        Abrir("Fase02");
        // Flipping Player01 away for 1 s empties its lives but keeps Fase02; only when Player02
        // also leaves do the results open.
        Jogar("0.1 Space", "1");
        Assert.Equal("0", Texto("Vidas01"));
        Assert.Equal("Fase02", Engine.SceneName);
        Jogar("0.1 S", "1");
        Assert.Equal("TelaDeTransicao", Engine.SceneName);
    }

    [Fact]
    public void VidasManagerMostraAsVidasERecarregaAFase02()
    {
        Abrir("Fase02");
        Assert.Equal("Vidas: 3", Em<TextMeshProUGUI>("VidasHUD").text);
        var antigo = VidasManager.Instance;
        // Setting the count to 0.5 and playing two frames must replace the manager: the old one is
        // gone, a new one exists, and the HUD reads 3 again.
        antigo.CountVidas01 = 0.5f;
        Jogar("0.04");
        Assert.True(!antigo && VidasManager.Instance);
        Assert.Equal("Vidas: 3", Em<TextMeshProUGUI>("VidasHUD").text);
    }

    [Fact]
    public void GameControllerDaFaseCarregadaDeNovoTomaOLugar()
    {
        Abrir("Fase01");
        var antigo = GameController.Instance;
        Abrir("Fase01");
        Assert.True(!antigo && GameController.Instance);
        // The field and the property must name the same, newest controller.
        Assert.Same(GameController.instance, GameController.Instance);
    }

    // Resultados

    [Fact]
    public void ResultadosMostramOsPontosOVencedorEORecorde()
    {
        // Totals are phase 1 plus phase 2: P1 2 + 3 = 5, P2 1 + 1 = 2, so Player 01 wins. With no
        // stored maxima the records become 5 and 2.
        PlayerPrefs.SetInt("score01", 2);
        PlayerPrefs.SetInt("score02", 1);
        PlayerPrefs.SetInt("pontuacaoP1", 3);
        PlayerPrefs.SetInt("pontuacaoP2", 1);
        Abrir("TelaDeTransicao");
        Jogar("0.04");
        var textos = new[] { "PontosP1F1", "PontosP2F1", "PontosP1F2", "PontosP2F2", "TextoVencedor", "RecordeP1", "RecordeP2" };
        Assert.Equal(new[] { "2", "1", "3", "1", "Player 01", "5", "2" }, textos.Select(Texto));
    }

    [Fact]
    public void EmpateComTotaisIguaisERecordeSoQuandoBatido()
    {
        // Unset keys read as 0, so both totals are 4 and it is a tie. P1's record stays 9 because
        // 4 < 9; P2's 3 is beaten and saved as 4.
        PlayerPrefs.SetInt("score01", 4);
        PlayerPrefs.SetInt("pontuacaoP2", 4);
        PlayerPrefs.SetInt("pntP1Max", 9);
        PlayerPrefs.SetInt("pntP2Max", 3);
        Abrir("TelaDeTransicao");
        Jogar("0.04");
        Assert.Equal("Empate", Texto("TextoVencedor"));
        Assert.Equal(("9", "4"), (Texto("RecordeP1"), Texto("RecordeP2")));
        Assert.Equal((9, 4), (PlayerPrefs.GetInt("pntP1Max"), PlayerPrefs.GetInt("pntP2Max")));
        // Raising P2's phase-2 score while the screen is open must change the winner after one
        // frame.
        PlayerPrefs.SetInt("pontuacaoP2", 5);
        Jogar("0.02");
        Assert.Equal("Player 02", Texto("TextoVencedor"));
    }

    // Peças que nenhuma cena tem

    [Fact]
    public void PontosHUDContaEnquantoOJogadorTemATagOsso()
    {
        // Nothing in the scenes has these parts, so the test builds them. Each bone falls from y =
        // 3 onto the trigger at 0, and unit boxes meet 2 units down, about √(4/9.81) ≈ 0.64 s in,
        // so within each 1 s step.
        var hud = new GameObject("PontosHUD", typeof(Text), typeof(PontosHUD), typeof(BoxCollider2D));
        hud.GetComponent<BoxCollider2D>().isTrigger = true;
        var pontos = hud.GetComponent<PontosHUD>();
        pontos.Player01 = new GameObject("Player01") { tag = "Osso" };
        pontos.Player02 = new GameObject("Player02") { tag = "Player02" };
        pontos.PontosTexto02 = new GameObject("Pontos02", typeof(Text)).GetComponent<Text>();
        new GameObject("Osso", typeof(Rigidbody2D), typeof(BoxCollider2D)).transform.position = new Vector3(0, 3);
        Jogar("1");
        // Only Player01 has the Osso tag for the first bone; both have it for the second, which
        // gives 2 points against 1.
        pontos.Player02.tag = "Osso";
        new GameObject("Osso", typeof(Rigidbody2D), typeof(BoxCollider2D)).transform.position = new Vector3(0, 3);
        Jogar("1");
        Assert.Equal((2, 1), (pontos.pontos01, pontos.pontos02));
        Assert.Equal(("2", "1"), (hud.GetComponent<Text>().text, pontos.PontosTexto02.text));
        Assert.Equal((2, 1), (PlayerPrefs.GetInt("pontos01"), PlayerPrefs.GetInt("pontos02")));
    }

    [Fact]
    public void DropdownMostraOsValoresOuPedeUmaEscolha()
    {
        var amostra = new GameObject("DropdownSample", typeof(DropdownSample), typeof(TextMeshProUGUI)).GetComponent<DropdownSample>();
        var sem = new GameObject("SemPlaceholder", typeof(TMP_Dropdown)).GetComponent<TMP_Dropdown>();
        var com = new GameObject("ComPlaceholder", typeof(TMP_Dropdown)).GetComponent<TMP_Dropdown>();
        // Program.Inspector fills the sample's fields as the scene editor would.
        Program.Inspector(amostra, "text", amostra.GetComponent<TextMeshProUGUI>());
        Program.Inspector(amostra, "dropdownWithoutPlaceholder", sem);
        Program.Inspector(amostra, "dropdownWithPlaceholder", com);
        (sem.value, com.value) = (1, -1);
        amostra.OnButtonClick();
        Assert.Equal("Error: Please make a selection", amostra.GetComponent<TextMeshProUGUI>().text);
        com.value = 2;
        amostra.OnButtonClick();
        Assert.Equal("Selected values:\n1 - 2", amostra.GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void TelefoneGanhaAMascaraERecusaLetras()
    {
        var validador = new TMP_PhoneNumberValidator();
        var (texto, posicao) = ("", 0);
        // Each accepted digit is returned as given, while the mask is built into the text. After
        // ten digits the caret sits at 14, the length of "(123) 456-7890".
        foreach (var digito in "1234567890")
            Assert.Equal(digito, validador.Validate(ref texto, ref posicao, digito));
        Assert.Equal(("(123) 456-7890", 14), (texto, posicao));
        // A letter returns '\0' and leaves the masked text unchanged.
        Assert.Equal('\0', validador.Validate(ref texto, ref posicao, 'a'));
        Assert.Equal("(123) 456-7890", texto);
    }
}
