/*
 * Loads the Menu scene, triggers its buttons and the Sceenmover component by name through Play's
 * Run, and checks the scene that follows, the warning object and the quit flag.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Theory]
    [InlineData("Juegonuevo")]
    [InlineData("Cargar")]
    public void Menu_buttons_load_the_gold_game(string button)
    {
        Scenes.Load("Menu");
        Assert.StartsWith("[juegodesdearriba] Tu dinero: 0", Run("call Menu " + button));
    }

    [Fact]
    public void With_a_game_in_progress_Juegonuevo_warns_and_loads_only_after_Nomeimportalapartida()
    {
        Scenes.Load("Menu");
        Menu menu = Find<Menu>();
        // With juegoencurso set, the first Juegonuevo call only activates advertencia, and the
        // scene stays Menu.
        menu.juegoencurso = true;
        Run("call Menu Juegonuevo");
        Assert.True(menu.advertencia.activeSelf);
        Assert.Equal("Menu", Engine.scene);
        Run("call Menu Nomeimportalapartida", "call Menu Juegonuevo");
        Assert.Equal("juegodesdearriba", Engine.scene);
    }

    [Fact]
    public void Salir_quits_the_game()
    {
        Scenes.Load("Menu");
        Run("call Menu Salir");
        Assert.True(Engine.quit);
        // Engine.quit is static and the tests share one world, so the flag is cleared for the
        // tests that follow.
        Engine.quit = false;
    }

    [Theory]
    [InlineData("mundo", "[mundo] Energy : 10 | Steel : 0")]
    [InlineData("malo", "[malo] ")]
    public void SceenChange_loads_the_named_scene(string scene, string shown)
    {
        Scenes.Load("Menu");
        Assert.Equal(shown, Run("call Sceenmover SceenChange " + scene, "frames 1"));
    }
}
