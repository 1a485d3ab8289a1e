/*
 * Builds each scene of the build in code. Registrar puts a builder for Loading2 and Game into
 * Host.Scenes, and a later scene load runs that builder, whose Novo and Com calls add objects
 * straight to the loaded scene. The builders connect components by setting their public fields,
 * and several scripts are given one shared object. Alongside this, Botao fills Botoes, which
 * Comandos.Clicar checks before it calls a button's method, so a click made by command has to
 * respect the button's on-screen state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, made the way the Unity scenes hold them: the objects, their components
/// and the values set on them. The art is blank: textures, materials and animator controllers are
/// plain named objects.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// The buttons whose OnClick calls a method, by "object.Method": a click reaches it only while
    /// its button shows, is enabled and is interactable.
    /// </summary>
    public static readonly Dictionary<string, GameObject> Botoes = new Dictionary<string, GameObject>();

    /// <summary>
    /// Must run before the first scene load, because a load looks its name up in Host.Scenes
    /// (ignoring case) and only prints an error for a name that is not there.
    /// </summary>
    public static void Registrar()
    {
        Host.Scenes["Loading2"] = Loading2;
        Host.Scenes["Game"] = Game;
    }

    /// <summary>
    /// An inactive object is still in the scene list, so Comandos can find and show it. Until
    /// SetActive(true) is called, though, frames skip its scripts, and GameObject.Find and
    /// FindWithTag do not see it.
    /// </summary>
    static GameObject Novo(string nome, bool ativo = true, string tag = "Untagged")
    {
        var objeto = new GameObject(nome) { tag = tag };
        objeto.SetActive(ativo);
        return objeto;
    }

    /// <summary>
    /// Gives T an object of its own, named nome, with the Transform as its first component and T
    /// after it, and returns the T.
    /// </summary>
    static T Com<T>(string nome, bool ativo = true) where T : Component, new() => Novo(nome, ativo).AddComponent<T>();

    /// <summary>
    /// Builds the first scene that Program loads. Loading gets the scene name Game, which Registrar
    /// has put in Host.Scenes, and Tempo 3.
    /// </summary>
    static void Loading2()
    {
        var loading = Com<Loading>("Loading");
        loading.Cena = "Game";
        loading.Tempo = 3;
        var mensagens = Com<MensagensLoading>("Mensagens");
        // The Text sits on the same object as MensagensLoading, so both are found under the name
        // Mensagens.
        mensagens.Mensagem = mensagens.gameObject.AddComponent<Text>();
        mensagens.mensagens = new[]
        {
            "Coma um lanche antes que a fome acabe com a sua vida.",
            "O radar multa quem passa acima de 60 km/h.",
            "Entregue pizzas ou faça corridas de mototáxi para ganhar dinheiro."
        };
        Com<Obb>("Obb");
        Com<FadeIn>("FadeIn");
    }

    /// <summary>
    /// Builds the play scene. Many objects start inactive, such as SemDinheiro, Carregando,
    /// SemEstoque, Morreu, JaTemEntrega, BotaoCorrida, the workshop's inner panels and the
    /// settings' progress objects. They stay out of Find, Update and any gated click until
    /// something calls SetActive(true) on them.
    /// </summary>
    static void Game()
    {
        var valorDin = Com<Text>("ValorDin");
        valorDin.gameObject.AddComponent<Outline>();
        var dinheiro = Com<Dinheiro>("Dinheiro");
        dinheiro.ValorDin = valorDin;
        dinheiro.cena = "Loading2";

        var sairMoto = Com<Button>("SairMoto").gameObject;
        sairMoto.AddComponent<Image>();
        // The bikes are prefabs kept outside the scene list, so Comandos cannot find them by name;
        // only copies made by Instantiate, with (Clone) added to the name, join the scene.
        Com<InstanciarMoto>("Motos").Motos = new[] { Moto("Biz"), Moto("Titan") };
        // Tagged Player so that FindWithTag("Player") reaches it while it is active; its Animator
        // starts with no controller.
        var jogador = Novo("Jogador", tag: "Player");
        jogador.transform.position = new Vector3(10, 0, 5);
        jogador.AddComponent<Collider>();
        jogador.AddComponent<Animator>();
        var entrar = jogador.AddComponent<EntrarVeiculo>();
        entrar.caxadepizza = Novo("CaixaPizza");
        // Registers the key Jogador.Sair, so "click Jogador Sair" works only while SairMoto is
        // active, enabled and interactable.
        Botao(sairMoto, entrar, "Sair");
        Novo("Centro", tag: "Cidade").AddComponent<Collider>();

        // Both bike shops are given this one warning object.
        var semDinheiro = Novo("SemDinheiro", false);
        // Biz costs 3000 with id 0; Titan costs 12000 with id 1.
        Loja("Biz", 3000, 0, semDinheiro);
        Loja("Titan", 12000, 1, semDinheiro);

        // Both item slots get these same two objects.
        var carregando = Novo("Carregando", false);
        var semEstoque = Novo("SemEstoque", false);
        Compra("ComprarLanche", Item("Lanche", "QtdLanche", carregando, semEstoque));
        var kit = Item("Kitmedico", "QtdKit", carregando, semEstoque);
        // Kitmedico sits on the same object as the kit's InventarioItem, which is named Kitmedico.
        kit.gameObject.AddComponent<Kitmedico>();
        Compra("ComprarKit", kit);

        // This one controller object is handed to both Nececidades and TrocarRoupa as a shared
        // reference.
        var normal = new RuntimeAnimatorController { name = "Normal" };
        var necessidades = Com<Nececidades>("Necessidades");
        necessidades.Jogador = jogador;
        necessidades.BarraVida = Com<Image>("BarraVida");
        necessidades.BarraFome = Com<Image>("BarraFome");
        necessidades.Tempo = 2;
        necessidades.moureu = Novo("Morreu", false);
        necessidades.Morte = new RuntimeAnimatorController { name = "Morte" };
        necessidades.Normal = normal;
        necessidades.entrarvh = entrar;
        // The key is Necessidades.Renascer, gated by Morreu, which starts inactive: "click
        // Necessidades Renascer" is refused until that object is set active.
        Botao(necessidades.moureu, necessidades, "Renascer");

        var destinos = Com<Destinos>("Destinos");
        destinos.caixa = entrar;
        destinos.JatemEntrega = Novo("JaTemEntrega", false);
        destinos.Entrega = Novo("BotaoEntrega");
        destinos.caxadepizzaplayer = Novo("CaixaPizzaJogador");
        // BotaoCorrida starts inactive while BotaoEntrega starts active, so at launch Receber can
        // be clicked and ReceberMotoTaxi cannot.
        var corrida = Novo("BotaoCorrida", false);
        Botao(destinos.Entrega, destinos, "Receber");
        Botao(corrida, destinos, "ReceberMotoTaxi");
        // Each pair of targets shares one button. Each target carries its group's tag, and its
        // Trigger lists that button and has the Tag Bike.
        Alvo("Entrega1", "Entregas", destinos.Entrega);
        Alvo("Entrega2", "Entregas", destinos.Entrega);
        Alvo("Corrida1", "EntregasMotoTaxi", corrida);
        Alvo("Corrida2", "EntregasMotoTaxi", corrida);
        Novo("Mulher", tag: "Mulher");

        var oficina = Com<Oficina>("Oficina");
        oficina.Inicio = Novo("OficinaInicio");
        oficina.Pintura = Novo("OficinaPintura", false);
        oficina.Retrovisores = Novo("OficinaRetrovisores", false);
        // Three colour objects, each with CorCodigo left at 0.
        Com<Cor>("Cor1");
        Com<Cor>("Cor2");
        Com<Cor>("Cor3");
        var oficinaOfc = Com<OficinaOfc>("OficinaOfc");
        oficinaOfc.CompraSucesso = Novo("CompraSucesso", false);
        oficinaOfc.ComprarCor1 = Com<Button>("ComprarCor1");
        oficinaOfc.ComprarCordois = Com<Button>("ComprarCordois");
        oficinaOfc.ComprarCortres = Com<Button>("ComprarCortres");
        oficinaOfc.ComprarRetro = Com<Button>("ComprarRetro");
        oficinaOfc.JaPossui = Novo("JaPossui", false);
        // The button objects' names differ from the method names, so the keys are
        // OficinaOfc.ComprarCor, OficinaOfc.ComprarCor2, OficinaOfc.ComprarCor3 and
        // OficinaOfc.Comprarre.
        Botao(oficinaOfc.ComprarCor1.gameObject, oficinaOfc, "ComprarCor");
        Botao(oficinaOfc.ComprarCordois.gameObject, oficinaOfc, "ComprarCor2");
        Botao(oficinaOfc.ComprarCortres.gameObject, oficinaOfc, "ComprarCor3");
        Botao(oficinaOfc.ComprarRetro.gameObject, oficinaOfc, "Comprarre");

        var radar = Com<Radar>("Radar");
        radar.gameObject.AddComponent<Collider>();
        radar.velocidade = Com<Text>("Velocidade");
        radar.Tag = "Bike";
        // This is the same 60 km/h that a loading tip names.
        radar.Limite = 60;
        radar.Multaa = Novo("Multa", false);

        var tunel = Com<TriggerOpacidade>("Tunel");
        tunel.gameObject.AddComponent<Collider>();
        var dica = Com<CanvasGroup>("Dica").gameObject;
        // The tip's DesativarPorAlpha points at the tip's own object.
        dica.AddComponent<DesativarPorAlpha>().OMesmo = dica;
        tunel.item = new[] { Com<CanvasGroup>("Hud").gameObject, dica };
        tunel.Tag = "Bike";

        var configuracoes = Com<Configurações>("Configuracoes");
        configuracoes.Directional = Com<Light>("Sol");
        configuracoes.Directional.shadows = LightShadows.Soft;
        // All three switches start on.
        configuracoes.Sombras = Chave("Sombras");
        configuracoes.Arvores = Chave("Arvores");
        configuracoes.Som = Chave("Som");
        configuracoes.Arv = Novo("Arvores3D");
        configuracoes.Resolucoes = Com<Dropdown>("Resolucoes");
        configuracoes.graficos = Com<Dropdown>("Graficos");
        configuracoes.visao = Com<Slider>("Visao");
        configuracoes.visao.value = 1000;
        var camera = Com<Camera>("CameraJogador");
        // The same camera becomes the fitting room's CameraPlayer below.
        configuracoes.cams = new[] { camera };
        configuracoes.Loading = Novo("Aplicando", false);
        configuracoes.loading2 = Novo("Salvando", false);

        var vestiario = Com<TrocarRoupa>("Vestiario");
        // Three outfit textures at indices 0 to 2; Maximo 2 is the last index.
        vestiario.Roupas = new[] { new Texture { name = "Roupa0" }, new Texture { name = "Roupa1" }, new Texture { name = "Roupa2" } };
        vestiario.ModeloRoupa = "Roupa";
        vestiario.Passarb = Com<Button>("Passar").gameObject;
        vestiario.Voltarb = Com<Button>("Voltar").gameObject;
        vestiario.Maximo = 2;
        Botao(vestiario.Passarb, vestiario, "Passar");
        Botao(vestiario.Voltarb, vestiario, "Voltar");
        vestiario.RoupaCorpoMat = new Material { name = "RoupaCorpoMat" };
        vestiario.Roupa = new RuntimeAnimatorController { name = "Roupa" };
        vestiario.Normal = normal;
        vestiario.CameraPlayer = camera.gameObject;
        vestiario.CameraRoupa = Novo("CameraRoupa", false);
        vestiario.Player = jogador;
        vestiario.CanvasRoupa = Novo("CanvasRoupa", false);
        vestiario.CanvasPlayer = Com<CanvasGroup>("CanvasPlayer").gameObject;
        vestiario.direction = Novo("Espelho");
        vestiario.direction.transform.position = new Vector3(40, 0, 12);
        // The quaternion (0, 1, 0, 0) is a half turn, 180 degrees, about the vertical y axis.
        vestiario.direction.transform.rotation = new Quaternion(0, 1, 0, 0);
        vestiario.tigger = Novo("PortaVestiario");
        vestiario.tigger.transform.position = new Vector3(38, 0, 8);
    }

    /// <summary>
    /// Each bike is built outside the scene with the tag Bike and a Rigidbody. BikeControl's
    /// Renasceeer fetches that Rigidbody through GetComponent when it resets the velocity.
    /// </summary>
    static GameObject Moto(string nome)
    {
        var moto = Host.Prefab(nome);
        moto.tag = "Bike";
        moto.AddComponent<Collider>();
        moto.AddComponent<Rigidbody>();
        moto.AddComponent<BikeControl>();
        moto.AddComponent<NaoDeixarSair>();
        return moto;
    }

    /// <summary>
    /// One shop per bike. For Titan this gives the object LojaTitan, the keys LojaTitan.UsarItem
    /// and LojaTitan.Vender (both gated by UsarTitan), and LojaTitan.Comprar (gated by
    /// ComprarTitan).
    /// </summary>
    static void Loja(string moto, int preco, int id, GameObject semDinheiro)
    {
        var loja = Com<ComprarMoto>("Loja" + moto);
        loja.NomeMoto = moto;
        loja.IdAberto = "aberta";
        loja.IdFechado = "fechada";
        loja.Preço = preco;
        loja.iD = id;
        loja.Usar = Novo("Usar" + moto);
        loja.ComprarGm = Novo("Comprar" + moto);
        loja.SemDinheiro = semDinheiro;
        Botao(loja.Usar, loja, "UsarItem");
        Botao(loja.Usar, loja, "Vender");
        Botao(loja.ComprarGm, loja, "Comprar");
    }

    /// <summary>
    /// The key uses the target's GameObject name, which is the same string Comandos.Clicar builds
    /// from the clicked object. A later call with the same key replaces the button.
    /// </summary>
    static void Botao(GameObject botao, Component alvo, string metodo) => Botoes[alvo.name + "." + metodo] = botao;

    static void Compra(string nome, InventarioItem slot)
    {
        var compra = Com<ComprarItem>(nome);
        compra.Inventario = slot;
        // Nome is copied from the slot's Item, which Item sets to the slot's object name.
        compra.Nome = slot.Item;
    }

    /// <summary>
    /// The quantity Text lives on its own object, named by texto, and the PPrefs ID equals the item
    /// name, for example Lanche.
    /// </summary>
    static InventarioItem Item(string nome, string texto, GameObject carregando, GameObject semEstoque)
    {
        var item = Com<InventarioItem>(nome);
        item.Item = nome;
        item.Txt = Com<Text>(texto);
        item.Loading = carregando;
        item.Aviso = semEstoque;
        item.Prefs = new InventarioItem.PPrefs { ID = nome };
        return item;
    }

    static void Alvo(string nome, string tag, GameObject botao)
    {
        var alvo = Novo(nome, tag: tag);
        alvo.AddComponent<Collider>();
        alvo.AddComponent<bl_MiniMapItem>();
        var trigger = alvo.AddComponent<Trigger>();
        trigger.item = new[] { botao };
        // An empty array rather than null, so the Trigger has nothing listed to turn off.
        trigger.itemDesativar = new GameObject[0];
        trigger.Tag = "Bike";
    }

    static SwitchAnim Chave(string nome)
    {
        var chave = Com<SwitchAnim>(nome);
        chave.isOn = true;
        return chave;
    }
}
