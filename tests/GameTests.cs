/*
 * Each test runs the built game as its own dotnet process, writes scripted input lines to it,
 * closes the input so the game ends, and matches the printed log with regular expressions. One
 * test calls Main in-process instead, so it can preset PlayerPrefs. Click positions aim at the
 * stub's 800x480 screen. Wait lengths are chosen against the 1/16 s frame so that a timed event
 * falls between two waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Each test plays the start program with typed input, as a player would, and reads what it printed.
public class GameTests
{
    // Skip the menu; tap the runaway button at each of its six places; tap it three times at its seventh.
    const string Skip = "click 300 240\n";
    /// <summary>
    /// Each click lands 10 pixels inside the top left corner of the next place; for example, 60,370
    /// falls in the first place at 50,360, sized 128x96.
    /// </summary>
    const string Chase = "click 60 370\nclick 260 370\nclick 260 110\nclick 360 60\nclick 610 410\nclick 360 410\n";
    /// <summary>
    /// The seventh place is at 400,150 and is 102x67, which is 0.8 and 0.7 of 128x96, rounded.
    /// </summary>
    const string Broken = "click 410 160\nclick 410 160\nclick 410 160\n";

    static string Play(string input)
    {
        // Running the game's own assembly in a new process gives it fresh static state and real
        // standard streams.
        var game = Process.Start(new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(input);
        // Closing the input makes ReadLine return null, which ends the game loop, so ReadToEnd can
        // finish.
        game.StandardInput.Close();
        var output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    static int Count(string output, string pattern) => Regex.Matches(output, pattern).Count;

    [Fact]
    public void AcceptInMenuLoadsLeadboltAdsThenOpensTheGame()
    {
        // The tap at 400,300 lands in the accept image, which covers about x 232 to 659 and y 278
        // to 355. The tap's frame plus 21 frames of wait 1.3 give 22 counted updates, short of the
        // 25 needed, so the game opens during wait 0.3.
        Assert.Matches(@"PropagLeadbolt active: True\ncom.android.LoadLibraries.cargarLeadInterestial\(\)\ncom.android.LoadLibraries.cargarLeadVideo\(\)\nbuttons: acepto.*\nbuttons: acepto.*\nlevel juegoMiedo1\n", Play("click 400 300\nwait 1.3\nwait 0.3"));
    }

    [Fact]
    public void SkipOpensTheGameWithoutAdsAndATapBesideDoesNothing()
    {
        // The tap at 10,10 misses both images, so the menu is drawn twice before the skip tap
        // loads the game.
        var output = Play("click 10 10\nclick 300 240");
        Assert.Matches(@"^level MENUprincipal\nbuttons: .*\nbuttons: .*\nlevel juegoMiedo1\n", output);
        Assert.DoesNotContain("LoadLibraries", output);
    }

    [Fact]
    public void ConsentRememberedOpensTheGameStraightFromTheMenu()
    {
        // This value reaches Main only because Main runs in this same process. The empty input
        // ends the loop after the first Play.
        PlayerPrefs.SetInt("estadoP", 25);
        var output = new StringWriter();
        Console.SetIn(new StringReader(""));
        Console.SetOut(output);
        Program.Main();
        Assert.Matches(@"^level MENUprincipal\nlevel juegoMiedo1\n", output.ToString());
    }

    [Fact]
    public void BackKeyInMenuOpensTheExitScreen()
    {
        Assert.Matches(@"^level MENUprincipal\nbuttons: .*\nlevel publicidad2013\n", Play("esc"));
    }

    [Fact]
    public void ExitScreenLoadsAdsOnceShowsBackAndQuitLateAndBackReturnsToMenu()
    {
        // The first tap at 300,230 lands where Back will be, but before the 3 s delay, so nothing
        // happens. After wait 3 the same tap hits Back. Later, 500,230 hits Quit.
        var output = Play("esc\nclick 300 230\nwait 3\nclick 300 230\nesc\nwait 3\nclick 500 230");
        Assert.Matches(@"level publicidad2013\n.*cargarLeadInterestial\(\)\n.*cargarLeadVideo\(\)\nHeyzap started.*\nbuttons: \nbuttons: \nHeyzap interstitial ad\nbuttons: Back \[200,190 200x80\], Quit \[400,190 200x80\]\nlevel MENUprincipal\n", output);
        Assert.Matches(@"buttons: acepto.*\nlevel publicidad2013\nHeyzap started.*\nbuttons: \nHeyzap interstitial ad\nbuttons: Back.*\nquit\n$", output);
    }

    [Fact]
    public void HeyzapStartsInEachLevelAndFetchesVideoOnlyWhereAsked()
    {
        var output = Play("esc\nwait 3\nclick 300 230\nclick 300 240");
        Assert.Matches(@"level publicidad2013\n.*\n.*\nHeyzap started: YOUR_HEYZAP_PUBLISHER_ID\nbuttons: (.*\n)*level juegoMiedo1\nHeyzap started: YOUR_HEYZAP_PUBLISHER_ID\nHeyzap video ad fetched\n", output);
        Assert.DoesNotContain("test suite", output);
    }

    [Fact]
    public void ButtonRunsAwayFromEachTapOnIt()
    {
        var output = Play(Skip + "click 10 10\n" + Chase);
        // The first tap misses the button, so its line repeats unchanged before the chase starts.
        Assert.Matches(@"buttons: boton \[50,360 128x96\]\nbuttons: boton \[50,360 128x96\]\nplay sonidoRegalo\n", output);
        Assert.Equal(6, Count(output, "play sonidoRegalo\nbuttons: boton"));
        Assert.EndsWith("buttons: boton [400,150 102x67]\n", output);
    }

    [Fact]
    public void BrokenButtonFailsThreeTimesThenIsGone()
    {
        // The fourth tap at the broken place finds no button and only prints an empty button list.
        Assert.Matches(@"(play sonidofallo\nbuttons: boton \[400,150 102x67\]\n){2}play sonidofallo\nsound muted\nbuttons: \nbuttons: \n$", Play(Skip + Chase + Broken + "click 410 160"));
    }

    [Fact]
    public void ScareComesThreeSecondsAfterTheSoundIsCut()
    {
        // The second frame after the last failing tap plus 45 frames of wait 2.8 give 46
        // sixteenths, under 3 s, so the scare comes during wait 0.4.
        Assert.Matches(@"sound muted\nbuttons: \nbuttons: \nsound on\nfotoMiedo active: True\nplay grito\nbuttons: \n$", Play(Skip + Chase + Broken + "wait 2.8\nwait 0.4"));
    }

    [Fact]
    public void QuitAndAgainAppearAfterSixSecondsAndAgainPlaysASecondRound()
    {
        // One update plus 93 frames of wait 5.8 stays under 96; the 3 frames of wait 0.2 bring
        // Quit and Again. The tap at 110,410 then hits AGAIN.
        var output = Play(Skip + Chase + Broken + "wait 5.8\nwait 0.2\nclick 110 410\n" + Chase + Broken + "wait 6\nclick 610 410");
        Assert.Matches(@"buttons: \nbuttons: QUIT \[600,400 200x50\], AGAIN! \[100,400 200x50\]\nlevel juegoMiedo1\n", output);
        Assert.Equal(2, Count(output, "play grito"));
        Assert.EndsWith("buttons: QUIT [600,400 200x50], AGAIN! [100,400 200x50]\nquit\n", output);
    }

    [Fact]
    public void VideoAdShowsOnceSevenSecondsAfterTheLastTap()
    {
        // One update plus 109 frames of wait 6.8 gives 6.875 s. Wait 0.4 passes 7 s, and wait 5
        // shows the video is not shown again.
        Assert.Matches(@"buttons: QUIT.*\nHeyzap video ad\nbuttons: QUIT.*\nbuttons: QUIT.*\n$", Play(Skip + Chase + Broken + "wait 6.8\nwait 0.4\nwait 5"));
    }

    [Fact]
    public void BackKeyInTheGameQuits()
    {
        // Escape quits in the first frame, so the click after it is never read.
        Assert.EndsWith("buttons: boton [50,360 128x96]\nquit\n", Play(Skip + "esc\nclick 60 370"));
    }
}
