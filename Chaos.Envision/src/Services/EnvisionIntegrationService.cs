/*
 * Finds the Envision executable, starts it with a scene path, and checks whether the current
 * license session grants Envision access. IsEnvisionInstalled and StartEnvision both go through
 * TryGetExecutablePath. That method tries the fixed default path first, then the install folder
 * taken from the registry uninstall entry. A path that is found is cached in
 * _envisionExecutablePath. A miss is not cached, so every later call checks again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Eltador.FileSystem;
using Eltador.License.Services;
using Eltador.Registry;

namespace Chaos.Envision.Services;

public class EnvisionIntegrationService : IEnvisionIntegrationService
{
	private readonly IFileSystemProvider _fileSystemProvider;
	private readonly IRegistryProvider _registryProvider;
	private readonly IChaosSessionManager _chaosSessionManager;

	private const string RegistryKeyEnvisionUninstall = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\Chaos Envision";
	internal const string DefaultEnvisionExecutablePath = "C:\\Program Files\\Chaos\\Envision\\bin\\Envision_Release.exe";
	/// <summary>
	/// Set only after the file was confirmed to exist; once set, it is returned without checking
	/// the file again.
	/// </summary>
	private string? _envisionExecutablePath;
	/// <summary>
	/// Membership is an exact, case-sensitive match against the license's product code.
	/// </summary>
	private static readonly HashSet<string> EnvisionProductCodes = [
		"EN00NOANSNL001",
		"EN00MPM3EEK001",
		"EN00MPANSOK001",
		"EN00NOA3SUL001",
		"EN00NOANSUL001",
		"EN00MPANCUL001",
		"EN00MPA3CUL001",

		"EN00ADANSCL001N",
		"EN00ADA3SCL001F",
		"EN00ADA3SCL001N",
		"EN00ADANSCL001F",
		"EN00ADANFCL001F",
		"EN00ADMOECL001F",
		"EN00ADANCCL001F",
		"EN00ADANCCL001N",
		"EN00ADA3CCL001N",
		"EN00ADA3CCL001F",
		"EN00ADANGCL001F",
		"EN00ADANGCL001N",
		"EN00ADW2TCL001N"
	];

	public EnvisionIntegrationService(IFileSystemProvider fileSystemProvider, IRegistryProvider registryProvider, IChaosSessionManager chaosSessionManager)
	{
		_fileSystemProvider = fileSystemProvider;
		_registryProvider = registryProvider;
		_chaosSessionManager = chaosSessionManager;
	}

	public bool IsEnvisionInstalled()
	{
		return TryGetExecutablePath(out _);
	}

	internal bool TryGetExecutablePath(out string? executablePath)
	{
		if (_envisionExecutablePath != null)
		{
			executablePath = _envisionExecutablePath;
			return true;
		}

		// Non-Windows hosts stop here, before any file or registry access.
		if (!OperatingSystem.IsWindows())
		{
			executablePath = null;
			return false;
		}

		if (_fileSystemProvider.Exists(DefaultEnvisionExecutablePath))
		{
			executablePath = _envisionExecutablePath = DefaultEnvisionExecutablePath;
			return true;
		}

		try
		{
			// Any exception while reading the registry or parsing the value goes to the empty
			// catch below, and the method returns false.
			if (_registryProvider.GetLocalMachine().TryOpenSubKey(RegistryKeyEnvisionUninstall, out var registryKey))
			{
				var uninstallString = registryKey.GetValue("UninstallString") as string;
				if (uninstallString != null)
				{
					var envisionInstallPath = uninstallString.Substring(1, uninstallString.IndexOf("uninstall", StringComparison.Ordinal) - 1 - 1);
					executablePath = Path.Combine(envisionInstallPath, "bin", "Envision_Release.exe");
					if (_fileSystemProvider.Exists(executablePath))
					{
						_envisionExecutablePath = executablePath;
						return true;
					}
				}
			}
		}
		catch (Exception)
		{
		}

		executablePath = null;
		return false;
	}

	public void StartEnvision(string scenePath = "")
	{
        if (!TryGetExecutablePath(out var envisionExecutablePath))
        {
            throw new StartEnvisionException("Envision installation could not be found.");
        }

        // The scene path is always passed as one argument, even when it is the empty default.
        var startInfo = new ProcessStartInfo
        {
            FileName = envisionExecutablePath,
            ArgumentList = { scenePath },
            RedirectStandardOutput = true,
            WindowStyle = ProcessWindowStyle.Hidden,
            CreateNoWindow = true
        };

        // Process.Start returns null when no new process was started.
        if (Process.Start(startInfo) is not { } envisionProcess)
        {
            throw new StartEnvisionException("Envision process could not be started.");
        }

        // Starts reading the redirected output asynchronously. With no OutputDataReceived handler
        // attached, the lines are discarded, but the pipe is still drained.
        envisionProcess.BeginOutputReadLine();
    }

	/// <summary>
	/// Returns false when there is no Eltador session or the session carries no license.
	/// </summary>
	public bool HasCurrentlyEngagedLicenseAccessToEnvision()
	{
		// Only the Eltador license session is checked. Access is granted when its product code is
		// in the fixed list above.
		return _chaosSessionManager.TryGetLicenseSession(ProductId.Eltador, out var session) && session.License != null && EnvisionProductCodes.Contains(session.License.ProductCode);
	}
}
