using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class LevelTests : Scene
{
    // L1: the victory count falls as the enemies die; at 0 the text shows and "inicial" loads after 1.8 s.
    [Fact]
    public void Victory_shows_at_zero_enemies_and_loads_the_start_after_1_8_s()
    {
        var text = Go("textoWin");
        text.SetActive(false);
        var w = Add<win>("win");
        w.valor = 1;
        w.textoWin = text;
        var g = Add<goblin>("goblin");
        g.vida = 2;
        g.gameObject.AddComponent<Animator>();
        g.gameObject.AddComponent<NavMeshAgent>();
        g.gameObject.AddComponent<BoxCollider>();
        Play(0.1f);
        Assert.Equal(1, win.nInimigos);
        Assert.False(text.activeSelf);

        Go("bolaFogo(Clone)").AddComponent<BoxCollider>();
        Play(1);
        Assert.Equal(0, win.nInimigos);
        Assert.True(text.activeSelf);
        Assert.Null(Application.loadedLevelName);
        Play(1);
        Assert.Equal("inicial", Application.loadedLevelName);
    }

    // L2: P or Escape toggles the pause screen and the time; a held key toggles once.
    [Theory, InlineData(true), InlineData(false)]
    public void P_or_Escape_toggles_the_pause(bool nPauseScript)
    {
        var screen = Go("pauseTela");
        screen.SetActive(false);
        if (nPauseScript) Add<nPause>("pause").pauseTela = screen;
        else Add<pause>("pause").pauseTela = screen;
        nPause.pauseLigado = 0;

        Hold(KeyCode.P, 0.1f);
        Assert.True(screen.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(nPauseScript ? 1 : 0, nPause.pauseLigado);

        Hold(KeyCode.Escape, 0.02f);
        Assert.False(screen.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, nPause.pauseLigado);
    }
}
