/*
 * The start: boots the game on the engine stand-in and walks the first level as a player would.
 * The host builds each scene as it loads, steps frames, moves the hero by his velocity (the
 * stand-in simulates no physics), sends the contacts and presses, and prints what happens.
 */
using System;
using StandIn;
using UnityEngine;

public static class Program
{
    static Level level;

    public static void Main()
    {
        Host.sceneLoaded = i =>
        {
            Console.WriteLine($"scene {i} loaded");
            if (i == 1) Scenes.menu();
            else if (i >= 2) level = Scenes.level(i - 2);
        };
        Scenes.boot();
        Console.WriteLine($"boot: language {LocScr.lang}, frame rate {Application.targetFrameRate}");
        Host.step();
        var menu = GameObject.Find("_Scriptor").GetComponent<menuScr>();
        Console.WriteLine($"menu: its music playing {menu.music.isPlaying}");

        Console.WriteLine("press Start");
        menu.clkStart();
        Host.step();
        Console.WriteLine($"title shown: \"{level.ws.text1.text}\" / \"{level.ws.text2.text}\"");

        Console.WriteLine("hold right");
        level.ws.downRight();
        walkTo(level.key.GetComponent<Collider2D>(), () => level.key.SendMessage("OnTriggerEnter2D", level.hero.GetComponent<Collider2D>()));
        Console.WriteLine($"key taken: {level.ps.isKey()} at x {level.ps.getPos().x:F2}");

        walkTo(level.door.GetComponent<Collider2D>(), () => level.door.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(level.hero)));
        level.ws.upRight();
        Console.WriteLine($"door open: {level.door.isOpen}, hero has key: {level.ps.isKey()}");

        Host.step();
        Console.WriteLine($"exit prompt shown: {level.exit.activeSelf}");
        var exit = level.exit;
        int before = PlayerPrefs.GetInt("level", 1);
        exit.SendMessage("OnMouseDown");
        exit.SendMessage("OnMouseUp");
        Console.WriteLine($"progress saved: level {before} -> {PlayerPrefs.GetInt("level", 1)}");
        Console.WriteLine($"next scene: {Host.scene}, title \"{level.ws.text1.text}\"");
    }

    /// <summary>Moves the hero by his velocity, frame by frame, until he touches target; then the
    /// contact is delivered.</summary>
    static void walkTo(Collider2D target, Action contact)
    {
        var hero = level.hero.GetComponent<Collider2D>();
        var rb = level.hero.GetComponent<Rigidbody2D>();
        for (int i = 0; i < 600 && !hero.IsTouching(target); i++)
        {
            Host.step();
            level.hero.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
        }
        Console.WriteLine($"hero reaches {target.name} at x {level.ps.getPos().x:F2}");
        contact();
    }
}
