using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: builds the game's scenes in code, as the Unity editor would hold them,
/// and plays them from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Iniciar();
        string linha;
        while (!Engine.HasQuit && (linha = Console.ReadLine()) != null)
            Executar(linha);
    }

    /// <summary>
    /// Registers a builder for each scene the game names and opens the menu.
    /// </summary>
    public static void Iniciar()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        Engine.RegisterScene("Menu", Menu);
        Engine.RegisterScene("Fase01", Fase01);
        Engine.RegisterScene("Fase02", Fase02);
        Engine.RegisterScene("TelaDeTransicao", TelaDeTransicao);
        SceneManager.LoadScene("Menu");
        Engine.Run(0);
    }

    /// <summary>
    /// One input line: "SECONDS [KEY ...]", "click NAME" or "slide NAME VALUE"; then what shows.
    /// </summary>
    public static void Executar(string linha)
    {
        var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0 || partes[0].StartsWith("#"))
            return;
        Console.WriteLine("> " + linha.Trim());
        if (partes[0] == "click")
            GameObject.Find(partes[1]).GetComponent<Button>().onClick();
        else if (partes[0] == "slide")
            GameObject.Find(partes[1]).GetComponent<Slider>().value = float.Parse(partes[2], CultureInfo.InvariantCulture);
        else
            Engine.Run(float.Parse(partes[0], CultureInfo.InvariantCulture), partes.Skip(1).Select(Enum.Parse<KeyCode>).ToArray());
        if (Engine.HasQuit)
            return;
        Console.WriteLine("[" + Engine.SceneName + "]");
        foreach (var objeto in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var texto = objeto.GetComponent<Text>()?.text ?? objeto.GetComponent<TextMeshProUGUI>()?.text ?? objeto.GetComponent<Slider>()?.value.ToString();
            if (texto != null)
                Console.WriteLine("  " + objeto.name + ": " + texto.Replace("\n", " "));
        }
    }

    /// <summary>
    /// Sets a field as the Inspector does, private ones too.
    /// </summary>
    public static void Inspector(object alvo, string campo, object valor) =>
        alvo.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(alvo, valor);

    static GameObject Objeto(string nome, float x, float y, GameObject pai, params Type[] componentes)
    {
        var objeto = new GameObject(nome, componentes);
        objeto.transform.position = new Vector3(x, y);
        if (pai != null)
            objeto.transform.SetParent(pai.transform);
        return objeto;
    }

    static BoxCollider2D Caixa(GameObject objeto, float largura, float altura, bool gatilho = false)
    {
        var caixa = objeto.AddComponent<BoxCollider2D>();
        caixa.size = new Vector2(largura, altura);
        caixa.isTrigger = gatilho;
        return caixa;
    }

    /// <summary>
    /// A prefab: an inactive object that Instantiate copies.
    /// </summary>
    static GameObject Prefab(string nome, string tag, float largura, float altura, bool gatilho, params Type[] componentes)
    {
        var prefab = Objeto(nome, 0, 0, null, componentes.Append(typeof(SpriteRenderer)).ToArray());
        prefab.tag = tag;
        if (largura > 0)
            Caixa(prefab, largura, altura, gatilho);
        prefab.SetActive(false);
        return prefab;
    }

    static Text Texto(string nome, GameObject canvas, string valor = "")
    {
        var texto = Objeto(nome, 0, 0, canvas, typeof(Text)).GetComponent<Text>();
        texto.text = valor;
        return texto;
    }

    static GameObject NovaCamera(float tamanho, params Type[] componentes)
    {
        var camera = Objeto("Main Camera", 0, 0, null, componentes.Prepend(typeof(Camera)).ToArray());
        camera.GetComponent<Camera>().orthographicSize = tamanho;
        camera.GetComponent<Camera>().aspect = 16f / 9;
        return camera;
    }

    static GameObject Solido(string nome, float x, float y, float largura, float altura, GameObject camera)
    {
        var solido = Objeto(nome, x, y, camera);
        solido.layer = LayerMask.NameToLayer("Ground");
        Caixa(solido, largura, altura);
        return solido;
    }

    static GameObject Jogador(string nome, float x, float y, float lado, GameObject camera, params Type[] scripts)
    {
        var jogador = Objeto(nome, x, y, camera, new[] { typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator) }.Concat(scripts).ToArray());
        jogador.tag = nome;
        Caixa(jogador, lado, lado);
        return jogador;
    }

    /// <summary>
    /// The loader that hides the canvas, plays "Inicio" and changes scene.
    /// </summary>
    static CarregadorFase Carregador(GameObject canvas)
    {
        var carregador = Objeto("CarregadorFase", 0, 0, null, typeof(Animator), typeof(CarregadorFase)).GetComponent<CarregadorFase>();
        carregador._anim = carregador.GetComponent<Animator>();
        carregador._botoesECanvas = canvas;
        return carregador;
    }

    static void Botao(string nome, GameObject canvas, Action clique) =>
        Objeto(nome, 0, 0, canvas, typeof(Button)).GetComponent<Button>().onClick = clique;

    static ChangeScene Troca(CarregadorFase carregador, string cena)
    {
        var troca = Objeto("ChangeScene", 0, 0, null, typeof(ChangeScene)).GetComponent<ChangeScene>();
        troca._carregadorFase = carregador;
        troca._nomeDaCena = cena;
        return troca;
    }

    static void Menu()
    {
        var musica = Objeto("Musica", 0, 0, null, typeof(AudioSource));
        var canvas = Objeto("Canvas", 0, 0, null, typeof(RectTransform));
        var configuracao = Objeto("Configuracao", 0, 0, null, typeof(VolumeConfig), typeof(TamanhoDaUI));
        var volume = configuracao.GetComponent<VolumeConfig>();
        volume.volumeSom = Objeto("Volume", 0, 0, canvas, typeof(Slider)).GetComponent<Slider>();
        volume.musicaFundo1 = musica.GetComponent<AudioSource>();
        var tamanho = configuracao.GetComponent<TamanhoDaUI>();
        tamanho.tamanhoUI = Objeto("TamanhoUI", 0, 0, canvas, typeof(Slider)).GetComponent<Slider>();
        tamanho.ui = canvas;
        Botao("Jogar", canvas, Troca(Carregador(canvas), "Fase01").ChangeS);
        Botao("Sair", canvas, Objeto("SairScene", 0, 0, null, typeof(SairScene)).GetComponent<SairScene>().Sair);
    }

    static void Fase01()
    {
        var camera = NovaCamera(5, typeof(CameraMovimento));
        var canvas = Objeto("Canvas", 0, 0, null, typeof(RectTransform));
        var movimento = camera.GetComponent<CameraMovimento>();
        (movimento.cameraVelocidade1, movimento.cameraVelocidade2, movimento.delay, movimento.x) = (2, 3, 1, 10);
        movimento.temporizadorTxt = Texto("Tempo", canvas);
        Solido("Chao", 0, -0.5f, 18, 1, camera);

        // Made before the players: it reads their jump flags before their FixedUpdate clears them.
        var audio = Objeto("AudioController", 0, 0, null, typeof(AudioSource), typeof(AudioController)).GetComponent<AudioController>();
        var carregador = Carregador(canvas);
        var player01 = Jogador("Player01", -5, 0.5f, 1, camera, typeof(PlayerControle), typeof(Vidas));
        var player02 = Jogador("Player02", -3, 0.5f, 1, camera, typeof(Player02Controle), typeof(VidasPlayer2));
        var controle01 = player01.GetComponent<PlayerControle>();
        var controle02 = player02.GetComponent<Player02Controle>();
        (controle01._anime, controle01._puloForca, controle01._agacharForca) = (player01.GetComponent<Animator>(), 300, 50);
        (controle02._anime, controle02._puloForca, controle02._agacharForca) = (player02.GetComponent<Animator>(), 300, 50);
        controle01._groundCheck = Objeto("GroundCheck01", -5, -0.1f, player01).transform;
        controle02._groundCheck = Objeto("GroundCheck02", -3, -0.1f, player02).transform;
        Inspector(audio, "_Player01", controle01);
        Inspector(audio, "_Player02", controle02);
        (player01.GetComponent<Vidas>()._carregadorFase, player01.GetComponent<Vidas>()._nomeDaCena) = (carregador, "Fase02");
        (player02.GetComponent<VidasPlayer2>()._carregadorFase, player02.GetComponent<VidasPlayer2>()._nomeDaCena) = (carregador, "Fase02");

        var jogo = Objeto("GameController", 0, 0, null, typeof(GameController)).GetComponent<GameController>();
        jogo.Moedas01Texto = Texto("Moedas01", canvas, "0");
        jogo.Moedas02Texto = Texto("Moedas02", canvas, "0");
        Texto("ContagemVidas01", canvas);
        Texto("ContagemVidas02", canvas);

        var moeda = Prefab("Moeda", "Untagged", 1, 1, true, typeof(MovimentoObjetosMoedas));
        moeda.GetComponent<MovimentoObjetosMoedas>()._velocidadeMoeda = 1;
        Objeto("GeracaoMoeda", 8, 2, camera, typeof(GeracaoMoeda)).GetComponent<GeracaoMoeda>()._moeda = moeda;

        var objetos = Objeto("SpawnObjetos", 8, 0.5f, camera, typeof(SpawnObjetos)).GetComponent<SpawnObjetos>();
        objetos.Hidrante01 = ComCorpo("Hidrante", "Inimigo", 0.6f, 1, typeof(ObstaculoController));
        objetos.Hidrante01.GetComponent<ObstaculoController>()._velocidadeObstaculo = 3;
        objetos.Frisbee01 = ComCorpo("Frisbee01", "Inimigo", 0.6f, 0.4f, typeof(MovimentoObjetos));
        objetos.Frisbee02 = ComCorpo("Frisbee02", "Inimigo", 0.6f, 0.4f, typeof(MovimentoObjetos));

        Objeto("SpawnChao", 8, -1, camera, typeof(SpawnChao)).GetComponent<SpawnChao>().Chao01 = Prefab("Chao01", "Untagged", 0, 0, false, typeof(FundoMovimento));
        Objeto("GeracaoArvores", 8, 4, camera, typeof(GeracaoArvores)).GetComponent<GeracaoArvores>().Arvores01 = ComCorpo("Arvore", "Untagged", 1, 3, typeof(FundoMovimento));
        Objeto("MontanhasGeracao", 8, 3.5f, camera, typeof(MontanhasGeracao)).GetComponent<MontanhasGeracao>().Montanhas01 = ComCorpo("Montanha", "Untagged", 3, 2, typeof(FundoMovimento));
        var nuvens = Objeto("NuvensGeracao", 8, 4.5f, camera, typeof(NuvensGeracao)).GetComponent<NuvensGeracao>();
        (nuvens.Nuvem01, nuvens.Nuvem02, nuvens.Nuvem03, nuvens.Nuvem04) = (Nuvem("Nuvem01"), Nuvem("Nuvem02"), Nuvem("Nuvem03"), Nuvem("Nuvem04"));

        var destruido = Objeto("Destruido", -9, 3.5f, camera);
        destruido.tag = "Destruido";
        Caixa(destruido, 1, 7);
        Objeto("TamanhoDaUIF1", 0, 0, null, typeof(TamanhoDaUIF1)).GetComponent<TamanhoDaUIF1>().uiF1 = canvas;
    }

    static GameObject Nuvem(string nome) => Prefab(nome, "Untagged", 0, 0, false, typeof(FundoMovimento));

    /// <summary>
    /// A prefab moved by its script, with a body that does not fall, so that it meets the players
    /// and the "Destruido" collider.
    /// </summary>
    static GameObject ComCorpo(string nome, string tag, float largura, float altura, Type script)
    {
        var prefab = Prefab(nome, tag, largura, altura, false, typeof(Rigidbody2D), script);
        prefab.GetComponent<Rigidbody2D>().gravityScale = 0;
        return prefab;
    }

    static void Fase02()
    {
        var camera = NovaCamera(0.5f, typeof(Movimentacao));
        var canvas = Objeto("Canvas", 0, 0, null, typeof(RectTransform));
        camera.GetComponent<Movimentacao>().temporizadorTxt = Texto("Tempo", canvas);

        // Player01 stands on a floor, Player02 under a ceiling, with nothing on the other side.
        Solido("Chao", -0.4f, -0.35f, 0.3f, 0.1f, camera);
        Solido("Teto", 0, 0.15f, 0.3f, 0.1f, camera);
        var player01 = Jogador("Player01", -0.4f, -0.2f, 0.2f, camera, typeof(Inversor01Gravidade), typeof(PontuacaoFase02), typeof(VidaPlayer01Fase02));
        var player02 = Jogador("Player02", 0, 0, 0.2f, camera, typeof(Inversor2Gravidade), typeof(PontuacaoPlayer2), typeof(VidaPlayer02Fase02));
        player02.GetComponent<Rigidbody2D>().gravityScale = -1;
        var inversor01 = player01.GetComponent<Inversor01Gravidade>();
        (inversor01.rb, inversor01.sr) = (player01.GetComponent<Rigidbody2D>(), player01.GetComponent<SpriteRenderer>());
        var inversor02 = player02.GetComponent<Inversor2Gravidade>();
        (inversor02.rb, inversor02.sr) = (player02.GetComponent<Rigidbody2D>(), player02.GetComponent<SpriteRenderer>());
        player01.GetComponent<PontuacaoFase02>().pontuacaoTxt = Texto("Pontos01", canvas);
        player02.GetComponent<PontuacaoPlayer2>().pontuacaoTxt = Texto("Pontos02", canvas);
        var vida01 = player01.GetComponent<VidaPlayer01Fase02>();
        var vida02 = player02.GetComponent<VidaPlayer02Fase02>();
        (vida01.contadorVidaTxt, vida01.vidP2) = (Texto("Vidas01", canvas), vida02);
        (vida02.contadorVidaTxt, vida02.vidP1) = (Texto("Vidas02", canvas), vida01);

        var osso = Prefab("Osso", "Ponto", 0.06f, 0.06f, true, typeof(AudioSource), typeof(OssoMovimento));
        osso.GetComponent<OssoMovimento>().velocidadeOsso = 0.5f;
        var spawn = Objeto("OssosSpawn", 0.8f, 0, camera, typeof(OssosSpawn)).GetComponent<OssosSpawn>();
        (spawn.obstaculoPrefab, spawn.intervaloSpawn) = (osso, 1.5f);

        var troca = Objeto("TrocaDeFase", 0, 0, null, typeof(TrocaDeFase)).GetComponent<TrocaDeFase>();
        (troca.vidP1, troca.vidP2) = (vida01, vida02);
        var vidas = Objeto("VidasManager", 0, 0, null, typeof(VidasManager), typeof(UIManager));
        vidas.GetComponent<UIManager>().vidasTexto = Objeto("VidasHUD", 0, 0, canvas, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        Objeto("TamanhoDaUIF2", 0, 0, null, typeof(TamanhoDaUIF2)).GetComponent<TamanhoDaUIF2>().uiF1 = canvas;
    }

    static void TelaDeTransicao()
    {
        var canvas = Objeto("Canvas", 0, 0, null, typeof(RectTransform));
        var preencher = Objeto("PreencherPontuacao", 0, 0, null, typeof(PreencherPontuacao)).GetComponent<PreencherPontuacao>();
        preencher.pontosP1F1 = Texto("PontosP1F1", canvas);
        preencher.pontosP2F1 = Texto("PontosP2F1", canvas);
        preencher.pontosP1F2 = Texto("PontosP1F2", canvas);
        preencher.pontosP2F2 = Texto("PontosP2F2", canvas);
        Objeto("Vencedor", 0, 0, null, typeof(Vencedor)).GetComponent<Vencedor>().vencedor = Texto("TextoVencedor", canvas);
        var recorde = Objeto("Recorde", 0, 0, null, typeof(Recorde)).GetComponent<Recorde>();
        (recorde.PntP1, recorde.PntP2) = (Texto("RecordeP1", canvas), Texto("RecordeP2", canvas));
        Botao("Voltar", canvas, Troca(Carregador(canvas), "Menu").ChangeS);
        Botao("Sair", canvas, Troca(null, null).Sair);
    }
}
