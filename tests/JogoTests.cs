/*
 * Drives the game's Game and Loading2 scenes through a text command runner and checks money, shop,
 * inventory, dealership, delivery and ride jobs, hunger and health, workshop, speed camera,
 * trigger zones, wardrobe and the expansion file. The constructor resets static game state, saved
 * prefs and console capture, then registers the scenes and loads Game, so every test starts with a
 * 10000 balance and no job. Tests send command lines such as click, set, enter, exit, stay and
 * wait through Fazer, then read scene objects by name. Scene loads and engine calls are checked as
 * text written to the captured console. Tests run one at a time because they share that static
 * state and Console.Out.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's Game scene afresh and plays it with the example's commands.
/// </summary>
public class JogoTests
{
    /// <summary>
    /// Collects everything written to Console. Tests search it for scene loads and for volume,
    /// resolution and quality lines, and some clear it so that only later output is checked.
    /// </summary>
    readonly StringWriter saida = new StringWriter();

    /// <summary>
    /// Statics keep their values between test instances, so each one is reset here before Game
    /// loads.
    /// </summary>
    public JogoTests()
    {
        // Redirected before any scene loads so that the first "scene Game loaded" line is captured
        // too.
        Console.SetOut(saida);
        // Cleared before Carregar so that Game reads no saved balance, items, bikes or settings
        // left by an earlier test.
        PlayerPrefs.DeleteAll();
        Dinheiro.Money = 10000;
        InstanciarMoto.MotoAtual = 0;
        Empregado.Empregadu = Empregado.EmpregaduTaxi = 0;
        Destinos.valor = 0;
        Retrovisores.NoMomento = 0;
        // The Android expansion-file test switches this and sets it back; every other test expects
        // LinuxPlayer.
        Host.Platform = RuntimePlatform.LinuxPlayer;
        Cenas.Registrar();
        Comandos.Carregar("Game");
    }

    /// <summary>
    /// Runs the lines strictly in order, so a click followed by a wait sees the click's effect
    /// before time advances.
    /// </summary>
    static void Fazer(params string[] linhas)
    {
        foreach (var linha in linhas) Comandos.Executar(linha);
    }

    /// <summary>
    /// Uses First, which throws if no object has that exact name, so a wrong name fails the test
    /// instead of yielding null. Tests also read inactive objects through it.
    /// </summary>
    static GameObject Objeto(string nome) => Host.SceneObjects.First(g => g.name == nome);

    static T Achar<T>(string nome) => Objeto(nome).GetComponent<T>();

    /// <summary>
    /// activeSelf is the object's own flag, whatever the state of its parents.
    /// </summary>
    static bool Ativo(string nome) => Objeto(nome).activeSelf;

    /// <summary>
    /// Returns the active names joined by spaces in the order given, or "" when none is on. Tests
    /// compare the whole string to check exactly which members of a group are shown.
    /// </summary>
    static string Ativos(params string[] nomes) => string.Join(" ", nomes.Where(Ativo));

    [Fact]
    public void Dinheiro_mostra_guarda_e_le_o_saldo()
    {
        // Fixed culture so the balance formats as "$129,100" with a comma and as "-$1" when
        // negative.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        Fazer("click Dinheiro FicarNosMilhão");
        Assert.Equal("$129,100", Achar<Text>("ValorDin").text);
        Assert.Equal(129100, PlayerPrefs.GetInt("Din"));
        Assert.Equal<Color>(new Color32(124, 202, 92, 250), Achar<Text>("ValorDin").color);
        // The balance is set directly; the short wait lets the display pick up the negative value
        // and turn red.
        Dinheiro.Money = -1;
        Fazer("wait 0.02");
        Assert.Equal("-$1", Achar<Text>("ValorDin").text);
        Assert.Equal<Color>(new Color32(207, 38, 35, 250), Achar<Text>("ValorDin").color);
        Assert.Equal<Color>(new Color32(125, 0, 8, 250), Achar<Outline>("ValorDin").effectColor);
        // Writes the pref while Game is unloaded, then reloads Game to check that it reads "Din"
        // on load and sets the balance to 2500.
        Comandos.Carregar("Loading2");
        PlayerPrefs.SetInt("Din", 2500);
        Comandos.Carregar("Game");
        Assert.Equal(2500, Dinheiro.Money);
        Fazer("click Dinheiro carregar");
        Assert.EndsWith("scene Loading2 loaded\n", saida.ToString());
    }

    [Fact]
    public void Loja_vende_um_item_so_com_saldo_acima_do_preco_e_ate_20()
    {
        // One snack at 100: balance goes from 10000 to 9900 and quantity to 1.
        Fazer("click ComprarLanche Comprar 100");
        Assert.Equal((1, 9900), (Achar<InventarioItem>("Lanche").Quantidade, Dinheiro.Money));
        // A balance exactly equal to the price is refused, so a purchase needs more than the
        // price.
        Dinheiro.Money = 100;
        Fazer("click ComprarLanche Comprar 100");
        Assert.Equal((1, 100), (Achar<InventarioItem>("Lanche").Quantidade, Dinheiro.Money));
        Dinheiro.Money = 1000;
        // The kit is already at 20, so buying one more leaves 20 and keeps the 1000 balance.
        Fazer("click Kitmedico FuncaoComprar 20", "click ComprarKit Comprar 100");
        Assert.Equal((20, 1000), (Achar<InventarioItem>("Kitmedico").Quantidade, Dinheiro.Money));
    }

    [Fact]
    public void Inventario_usa_guarda_e_limita_os_itens()
    {
        Fazer("click Lanche FuncaoComprar 2", "click Kitmedico FuncaoComprar 1");
        Nececidades.FomeAtual = 50;
        Nececidades.VidaAtual = 50;
        // Eating adds 30 to hunger (50 to about 80, float tolerance allowed) and the kit adds 20
        // to health (50 to 70). The prefs then hold the remaining 1 snack and 0 kits.
        Fazer("click Lanche FuncaoComer 30", "click Kitmedico FuncaoVida 20");
        Assert.InRange(Nececidades.FomeAtual, 79.9f, 80f);
        Assert.Equal(70, Nececidades.VidaAtual);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("Lanche"), PlayerPrefs.GetInt("Kitmedico")));
        Assert.Equal("1", Achar<Text>("QtdLanche").text);
        // The loading panel appears on use and is gone after half a second.
        Assert.True(Ativo("Carregando"));
        Fazer("wait 0.5");
        Assert.False(Ativo("Carregando"));
        // 1 held plus 25 bought is capped at 20.
        Fazer("click Lanche FuncaoComprar 25");
        Assert.Equal(20, Achar<InventarioItem>("Lanche").Quantidade);
    }

    [Fact]
    public void Inventario_vazio_mostra_o_aviso_depois_do_carregamento()
    {
        // Using a kit with none held shows Carregando for 0.5 s, then SemEstoque for 0.8 s, and
        // health stays at its starting 100.
        Fazer("click Kitmedico FuncaoVida 20");
        Assert.Equal("Carregando", Ativos("Carregando", "SemEstoque"));
        Fazer("wait 0.5");
        Assert.Equal("SemEstoque", Ativos("Carregando", "SemEstoque"));
        Fazer("wait 0.8");
        Assert.Equal("", Ativos("Carregando", "SemEstoque"));
        Assert.Equal(100, Nececidades.VidaAtual);
    }

    [Fact]
    public void Concessionaria_compra_e_vende_a_moto()
    {
        // Buying the Biz costs 3000 (10000 to 7000) and stores "aberta". Selling refunds the full
        // 3000 and stores "fechada".
        Fazer("click LojaBiz Comprar");
        Assert.Equal((7000, "UsarBiz"), (Dinheiro.Money, Ativos("UsarBiz", "ComprarBiz")));
        Assert.Equal("aberta", PlayerPrefs.GetString("Biz"));
        Fazer("click LojaBiz Vender");
        Assert.Equal((10000, "ComprarBiz"), (Dinheiro.Money, Ativos("UsarBiz", "ComprarBiz")));
        Assert.Equal("fechada", PlayerPrefs.GetString("Biz"));
    }

    [Fact]
    public void Concessionaria_sem_dinheiro_e_moto_ja_comprada()
    {
        // The Titan costs more than 10000, so SemDinheiro shows, nothing is charged, and UsarItem
        // on an unowned bike loads no scene.
        Fazer("click LojaTitan Comprar", "click LojaTitan UsarItem");
        Assert.Equal((10000, "SemDinheiro ComprarTitan"), (Dinheiro.Money, Ativos("SemDinheiro", "UsarTitan", "ComprarTitan")));
        Assert.DoesNotContain("Loading2", saida.ToString());
        // A Titan saved as "aberta" is shown as owned once Game reloads.
        Comandos.Carregar("Loading2");
        PlayerPrefs.SetString("Titan", "aberta");
        Comandos.Carregar("Game");
        Assert.Equal("UsarTitan", Ativos("UsarTitan", "ComprarTitan"));
    }

    [Fact]
    public void Andar_com_a_moto_escolhida()
    {
        // A balance of 20000 is enough to buy the Titan; using it passes through Loading2 and back
        // to Game.
        Dinheiro.Money = 20000;
        Fazer("click LojaTitan Comprar", "click LojaTitan UsarItem");
        Assert.Contains("scene Loading2 loaded", saida.ToString());
        // The range 9.9 to 10.3 expects about 10 units of travel along z from speed 36 held for
        // one second.
        Fazer("wait 3.1", "set Titan(Clone) BikeControl speed 36", "wait 1");
        Assert.Contains("scene Game loaded", saida.ToString());
        var moto = GameObject.FindWithTag("Bike");
        Assert.Equal("Titan(Clone)", moto.name);
        Assert.InRange(moto.transform.position.z, 9.9f, 10.3f);
    }

    [Fact]
    public void Tela_de_carregamento_mostra_uma_dica_e_conta_o_tempo()
    {
        Comandos.Carregar("Loading2");
        // Clears the Loading2 load line so the checks below see only the later Game load.
        saida.GetStringBuilder().Clear();
        Assert.Contains(Achar<Text>("Mensagens").text, Achar<MensagensLoading>("Mensagens").mensagens);
        // Game must load after 2.9 s and no later than 3.1 s of loading.
        Fazer("wait 2.9");
        Assert.DoesNotContain("scene Game loaded", saida.ToString());
        Fazer("wait 0.2");
        Assert.Contains("scene Game loaded", saida.ToString());
    }

    [Fact]
    public void Configuracoes_aplicam_guardam_e_voltam()
    {
        // All three toggles are off, resolution index 1, graphics index 2 and view distance 300,
        // then the settings are applied.
        Fazer("set Sombras SwitchAnim isOn false", "set Arvores SwitchAnim isOn false", "set Som SwitchAnim isOn false",
            "set Resolucoes Dropdown value 1", "set Graficos Dropdown value 2", "set Visao Slider value 300",
            "click Configuracoes Aplicar");
        Assert.Equal(LightShadows.None, Achar<Light>("Sol").shadows);
        Assert.False(Ativo("Arvores3D"));
        Assert.Equal(300, Achar<Camera>("CameraJogador").farClipPlane);
        // Resolution index 1 is expected to print 1280x720, and graphics index 2 to print quality
        // level 1 while storing 2 under "gra".
        Assert.Contains("volume 0\nresolution 1280x720 fullscreen\nquality level 1", saida.ToString());
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("Resolucao"), PlayerPrefs.GetInt("gra")));
        // Aplicando shows 0.4 s after applying. After Salvar, Salvando is still on at 2.4 s and
        // off by 2.5 s.
        Fazer("wait 0.4");
        Assert.True(Ativo("Aplicando"));
        Fazer("wait 0.1", "click Configuracoes Salvar", "wait 2.4");
        Assert.Equal("Salvando", Ativos("Aplicando", "Salvando"));
        Fazer("wait 0.1");
        Assert.False(Ativo("Salvando"));
        // Reloading Game restores both dropdowns from the saved prefs.
        Comandos.Carregar("Game");
        Assert.Equal((1, 2), (Achar<Dropdown>("Resolucoes").value, Achar<Dropdown>("Graficos").value));
        Fazer("set Resolucoes Dropdown value 4", "click Configuracoes Aplicar");
        Assert.EndsWith("resolution 1366x768 fullscreen\n", saida.ToString());
    }

    [Fact]
    public void Entrega_de_pizza_do_inicio_ao_pagamento()
    {
        Fazer("click Destinos Viagem");
        // Single requires exactly one of the two delivery points to be active.
        var alvo = new[] { "Entrega1", "Entrega2" }.Single(Ativo);
        Assert.True(Achar<bl_MiniMapItem>(alvo).Shown);
        Assert.Equal("CaixaPizza CaixaPizzaJogador", Ativos("CaixaPizza", "CaixaPizzaJogador"));
        // The bike entering the point and Receber pay Destinos.valor, end the job and hide its
        // marker, button and pizza boxes.
        Fazer($"enter {alvo} Biz(Clone)", "click Destinos Receber");
        Assert.Equal(10000 + Destinos.valor, Dinheiro.Money);
        Assert.Equal(0, Empregado.Empregadu);
        Assert.False(Achar<bl_MiniMapItem>(alvo).Shown);
        Assert.Equal("", Ativos(alvo, "BotaoEntrega", "CaixaPizza", "CaixaPizzaJogador"));
        var saldo = Dinheiro.Money;
        // A job started and then dropped by reloading Game pays nothing, even after valor is set
        // to 300.
        Comandos.Carregar("Game");
        Fazer("click Destinos Viagem");
        Destinos.valor = 300;
        Comandos.Carregar("Game");
        Assert.Equal((saldo, 0), (Dinheiro.Money, Empregado.Empregadu));
    }

    [Fact]
    public void Corrida_de_mototaxi_do_inicio_ao_pagamento()
    {
        Fazer("click Destinos ViagemMotoTaxi");
        var alvo = new[] { "Corrida1", "Corrida2" }.Single(Ativo);
        Assert.True(Ativo("Mulher") && Achar<bl_MiniMapItem>(alvo).Shown);
        var valor = Destinos.valor;
        // Receber is clicked twice but pays only once.
        Fazer($"enter {alvo} Biz(Clone)", "click Destinos ReceberMotoTaxi", "click Destinos ReceberMotoTaxi");
        Assert.Equal(10000 + valor, Dinheiro.Money);
        Assert.Equal(0, Empregado.EmpregaduTaxi);
        Assert.False(Ativo("Mulher") || Ativo(alvo) || Achar<bl_MiniMapItem>(alvo).Shown);
        // A ride started and then dropped by reloading Game pays nothing, and a new ride shows the
        // passenger again.
        Fazer("click Destinos ViagemMotoTaxi");
        Comandos.Carregar("Game");
        Fazer("click Destinos ViagemMotoTaxi");
        Assert.Equal((10000 + valor, true), (Dinheiro.Money, Ativo("Mulher")));
    }

    [Fact]
    public void Um_trabalho_de_cada_vez()
    {
        // With a delivery active, a ride is refused and JaTemEntrega shows; the reversed case is
        // checked next.
        Fazer("click Destinos Viagem", "click Destinos ViagemMotoTaxi");
        Assert.Equal((0, "JaTemEntrega"), (Empregado.EmpregaduTaxi, Ativos("JaTemEntrega", "Mulher", "Corrida1", "Corrida2")));
        Empregado.Empregadu = 0;
        Empregado.EmpregaduTaxi = 1;
        Objeto("JaTemEntrega").SetActive(false);
        Fazer("click Destinos Viagem");
        Assert.Equal((0, true), (Empregado.Empregadu, Ativo("JaTemEntrega")));
    }

    [Fact]
    public void Fome_tira_a_vida_ate_a_morte_e_renascer_cobra()
    {
        // Ten seconds of riding take hunger from 100 to about 95, which is half a point per
        // second. After 191 more seconds it has stopped at 0 and health is still 100.
        Fazer("click Jogador Entrar", "wait 10");
        Assert.InRange(Nececidades.FomeAtual, 94.9f, 95.1f);
        Fazer("wait 191");
        Assert.Equal((0, 100), (Nececidades.FomeAtual, Nececidades.VidaAtual));
        // Health begins dropping once hunger is empty: 20 points in 2.5 s, compared to three
        // decimals.
        Fazer("wait 2.5");
        Assert.Equal(80, Nececidades.VidaAtual, 3);
        Fazer("wait 13");
        Assert.True(Ativo("Morreu"));
        Assert.False(Achar<EntrarVeiculo>("Jogador").entrou);
        Assert.Equal("Morte", Achar<Animator>("Jogador").runtimeAnimatorController.name);
        // Respawning costs 500 (10000 to 9500) and goes through Loading2.
        Fazer("click Necessidades Renascer");
        Assert.Equal(9500, Dinheiro.Money);
        Assert.Contains("scene Loading2 loaded", saida.ToString());
    }

    [Fact]
    public void Oficina_mostra_um_painel_de_cada_vez()
    {
        var paineis = new[] { "OficinaInicio", "OficinaPintura", "OficinaRetrovisores" };
        // Each entry shows its own panel and hides the other two.
        Fazer("click Oficina EntrarPintura");
        Assert.Equal("OficinaPintura", Ativos(paineis));
        Fazer("click Oficina EntrarRetrovisores");
        Assert.Equal("OficinaRetrovisores", Ativos(paineis));
        Fazer("click Oficina EntrarInicio");
        Assert.Equal("OficinaInicio", Ativos(paineis));
    }

    [Fact]
    public void Oficina_cobra_cada_mudanca_uma_vez()
    {
        // Each row lists the entry, change, buy and back actions and the price: 450, 250, 150 and
        // 50.
        foreach (var (entrar, mudar, comprar, voltar, preco) in new[] { ("CorPrimaria", "MudarCorPrimaria", "ComprarCor", "VoltarPrimaria", 450),
            ("CorSec", "MudarCorSecundaria", "ComprarCor2", "VoltarSecundaria", 250), ("Corter", "MudarTerciaria", "ComprarCor3", "VoltarTer", 150),
            ("retrovi", "Mudarre", "Comprarre", "voltarre", 50) })
        {
            Dinheiro.Money = 1000;
            // Buying twice after one change charges the price only once.
            Fazer($"click OficinaOfc {entrar}", $"click OficinaOfc {mudar} 1", $"click OficinaOfc {comprar}", $"click OficinaOfc {comprar}");
            Assert.Equal(1000 - preco, Dinheiro.Money);
            Assert.True(Ativo("CompraSucesso"));
            // Going back after a paid change keeps option 1, and the two-second wait hides
            // CompraSucesso before the next row.
            Fazer($"click OficinaOfc {mudar} 1", $"click OficinaOfc {voltar}");
            Fazer("wait 2");
        }
        Assert.Equal((1, 1, 1, 1), (Achar<Cor>("Cor1").CorCodigo, Achar<Cor>("Cor2").CorCodigo, Achar<Cor>("Cor3").CorCodigo, Retrovisores.NoMomento));
        Assert.False(Ativo("CompraSucesso"));
    }

    [Fact]
    public void Oficina_sem_mudanca_volta_e_renasce()
    {
        // Buying with no change charges nothing and shows JaPossui.
        Fazer("click OficinaOfc CorPrimaria", "click OficinaOfc ComprarCor");
        Assert.Equal((10000, true), (Dinheiro.Money, Ativo("JaPossui")));
        // Going back after an unpaid change restores code 0.
        Fazer("click OficinaOfc MudarCorPrimaria 2", "click OficinaOfc VoltarPrimaria");
        Assert.Equal(0, Achar<Cor>("Cor1").CorCodigo);
        // A balance of 40 is below the 50 mirror price, so nothing is charged and the mirror
        // returns to 0.
        Dinheiro.Money = 40;
        Fazer("click OficinaOfc retrovi", "click OficinaOfc Mudarre 1", "click OficinaOfc Comprarre", "click OficinaOfc voltarre");
        Assert.Equal((40, 0), (Dinheiro.Money, Retrovisores.NoMomento));
        // The bike moves for a second, then Renace puts it back at z 0 with speed 0.
        Fazer("set Biz(Clone) BikeControl speed 50", "wait 1", "click OficinaOfc Renace");
        var moto = GameObject.FindWithTag("Bike");
        Assert.Equal((0f, 0f), (moto.GetComponent<BikeControl>().speed, moto.transform.position.z));
    }

    [Fact]
    public void Radar_multa_acima_do_limite()
    {
        // Speed 80 over the camera charges 518 (10000 to 9482) and shows "80" with the fine panel.
        Fazer("set Biz(Clone) BikeControl speed 80", "enter Radar Biz(Clone)");
        Assert.Equal((9482, "80", true), (Dinheiro.Money, Achar<Text>("Velocidade").text, Ativo("Multa")));
        // The fine display lasts between 3.9 and 4.1 s, then the speed text clears.
        Fazer("wait 3.9");
        Assert.True(Ativo("Multa"));
        Fazer("wait 0.2");
        Assert.Equal(("", false), (Achar<Text>("Velocidade").text, Ativo("Multa")));
    }

    [Fact]
    public void Radar_no_limite_ou_sem_moto_nao_multa()
    {
        // Speed 60 is shown but not fined, so only speeds above 60 are charged.
        Fazer("set Biz(Clone) BikeControl speed 60", "enter Radar Biz(Clone)");
        Assert.Equal((10000, "60", false), (Dinheiro.Money, Achar<Text>("Velocidade").text, Ativo("Multa")));
        // The walking player entering the camera gets neither a fine nor a reading, even while the
        // bike is at 90.
        Fazer("wait 4.1", "set Biz(Clone) BikeControl speed 90", "enter Radar Jogador");
        Assert.Equal((10000, ""), (Dinheiro.Money, Achar<Text>("Velocidade").text));
    }

    [Fact]
    public void Zonas_trocam_objetos_opacidade_e_saida_da_moto()
    {
        Fazer("click Destinos Viagem");
        var alvo = new[] { "Entrega1", "Entrega2" }.Single(Ativo);
        // Only the bike entering the delivery point shows BotaoEntrega, and the player leaving it
        // hides the button.
        Fazer($"enter {alvo} Jogador");
        Assert.False(Ativo("BotaoEntrega"));
        Fazer($"enter {alvo} Biz(Clone)");
        Assert.True(Ativo("BotaoEntrega"));
        Fazer($"exit {alvo} Jogador");
        Assert.False(Ativo("BotaoEntrega"));
        // In the tunnel the HUD fades to 0 and Dica is turned off while its alpha stays 1.
        Fazer("enter Tunel Biz(Clone)");
        Assert.Equal((0f, false, 1f), (Achar<CanvasGroup>("Hud").alpha, Ativo("Dica"), Achar<CanvasGroup>("Dica").alpha));
        Fazer("exit Tunel Biz(Clone)");
        Assert.Equal(1, Achar<CanvasGroup>("Hud").alpha);
        // While the bike stays in Centro the exit button is disabled and tinted.
        Fazer("stay Biz(Clone) Centro");
        Assert.False(Achar<Button>("SairMoto").interactable);
        Assert.Equal<Color>(new Color32(239, 4, 4, 157), Achar<Image>("SairMoto").color);
        Fazer("exit Biz(Clone) Centro");
        Assert.True(Achar<Button>("SairMoto").interactable);
    }

    [Fact]
    public void Vestiario_troca_guarda_e_cobra_a_saida()
    {
        // Three Passar clicks end on Roupa2, saved as 2 with Passar disabled, so the third click
        // has no effect.
        Fazer("click Vestiario EntrarVestiario", "click Vestiario Passar", "click Vestiario Passar", "click Vestiario Passar");
        var vestiario = Achar<TrocarRoupa>("Vestiario");
        Assert.Equal(("Roupa2", 2), (vestiario.RoupaCorpoMat.mainTexture.name, PlayerPrefs.GetInt("Roupa")));
        Assert.Equal(("CameraRoupa CanvasRoupa", "Roupa"), (Ativos("CameraJogador", "CameraRoupa", "CanvasRoupa"), Achar<Animator>("Jogador").runtimeAnimatorController.name));
        Assert.Equal(40, Objeto("Jogador").transform.position.x);
        Assert.False(Achar<Button>("Passar").interactable);
        // Three Voltar clicks return to Roupa0 and disable Voltar.
        Fazer("click Vestiario Voltar", "click Vestiario Voltar", "click Vestiario Voltar");
        Assert.Equal("Roupa0", vestiario.RoupaCorpoMat.mainTexture.name);
        Assert.False(Achar<Button>("Voltar").interactable);
        // Leaving the wardrobe costs 15, switches back to the player camera and puts the player at
        // x 38.
        Fazer("click Vestiario SairVestiario");
        Assert.Equal((9985, "CameraJogador", 38f), (Dinheiro.Money, Ativos("CameraJogador", "CameraRoupa", "CanvasRoupa"), Objeto("Jogador").transform.position.x));
    }

    [Fact]
    public void Arquivo_de_expansao_no_android_e_fora_dele()
    {
        // An empty expansion file in a fresh temporary folder, which OBB_PATH points to.
        var pasta = Directory.CreateTempSubdirectory().FullName;
        var obb = Path.Combine(pasta, "main.1.jogo.obb");
        File.WriteAllText(obb, "");
        Environment.SetEnvironmentVariable("OBB_PATH", pasta);
        Host.Platform = RuntimePlatform.Android;
        Comandos.Carregar("Loading2");
        // On Android the folder and file are found, and no download is requested.
        Assert.Equal((pasta, obb), (Achar<Obb>("Obb").Memoria, Achar<Obb>("Obb").LocalOBB));
        Assert.DoesNotContain("download", saida.ToString());
        // With the file deleted, LocalOBB is null and a download is requested.
        File.Delete(obb);
        Comandos.Carregar("Loading2");
        Assert.Null(Achar<Obb>("Obb").LocalOBB);
        Assert.Contains("expansion file download asked for", saida.ToString());
        // Off Android, LocalOBB takes a fixed text value.
        Host.Platform = RuntimePlatform.LinuxPlayer;
        Comandos.Carregar("Loading2");
        Assert.Equal("Memoria teste", Achar<Obb>("Obb").LocalOBB);
    }
}
