using System;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>Runs the host program as a user would: commands on standard input, the screen on standard output.</summary>
static class HostRun
{
	public static string NewPrefs()
	{
		return Path.GetTempFileName();
	}

	/// <summary>Runs the commands; the output is the screen, and errors the game logged are returned apart.</summary>
	public static string Run(string commands, string prefs, out string errors)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"");
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		start.Environment["PLAYER_PREFS"] = prefs;
		StringBuilder logged = new StringBuilder();
		using (Process host = Process.Start(start)) {
			host.ErrorDataReceived += (sender, e) => {
				if (e.Data != null && e.Data.StartsWith("ERROR")) {
					lock (logged) {
						logged.AppendLine(e.Data);
					}
				}
			};
			host.BeginErrorReadLine();
			host.StandardInput.Write(commands);
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			errors = logged.ToString();
			return output;
		}
	}

	/// <summary>Runs the commands and fails on any error the game logged.</summary>
	public static string Run(string commands, string prefs = null)
	{
		string errors;
		string output = Run(commands, prefs ?? NewPrefs(), out errors);
		Xunit.Assert.True(errors == "", errors);
		return output;
	}

	/// <summary>The screens that "show" printed, in order.</summary>
	public static string[] Screens(string output)
	{
		return output.Split(new[] { "scene " }, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>The text a screen shows on the named object, or null.</summary>
	public static string Text(string screen, string name)
	{
		Match m = Regex.Match(screen, "text " + Regex.Escape(name) + ": (.*)");
		return m.Success ? m.Groups[1].Value : null;
	}

	/// <summary>Tower positions as GameState saves them (PlayerPrefsX floats x;y;z), at the centres of grid cells.</summary>
	public static string Cells(params Vector2[] cells)
	{
		Radar radar = new Radar();
		string[] parts = new string[cells.Length];
		for (int i = 0; i < cells.Length; i++) {
			Vector2 native = radar.ConvertFromGenericToNative(cells[i]);
			parts[i] = string.Format(CultureInfo.InvariantCulture, "{0:R};{1:R};{2:R}", native.x, native.y, Radar.TOWER_Z_LOC);
		}
		return string.Join(";", parts);
	}
}
