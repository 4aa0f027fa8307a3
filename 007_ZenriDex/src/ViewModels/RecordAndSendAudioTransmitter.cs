/*
 * Records a short audio clip and sends it to a device endpoint as a sequence of three commands.
 * The constructor sets up one recorder that stops itself after ten seconds and starts the stop
 * path whenever audio input is received. HandleStartAsync begins recording. HandleStopAsync ends
 * recording, reads the recorded file, mu-law encodes it, Base64-encodes the result and sends it.
 * HandleCancelAsync ends recording without sending anything. The stop and cancel paths always
 * leave the shared state Inactive and raise ActiveChanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.AudioRecorder;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;


namespace ZenriDex.ViewModels
{
	public class RecordAndSendAudioTransmitter : AudioTransmitterBase
	{
		public override event EventHandler<EventArgs> ActiveChanged;

		public override AudioTransmissionMethod Method => AudioTransmissionMethod.RecordAndSend;

		protected string DeviceId { get; }
		protected IDeviceService DeviceService { get; }
		protected string EndpointId { get; }
		protected ILogger Logger { get; }
		protected AudioRecorderService Recorder { get; }

		public RecordAndSendAudioTransmitter(string deviceId, string endpointId, ILogger logger, IDeviceService deviceService)
		{
			DeviceId = deviceId;
			EndpointId = endpointId;
			Logger = logger;
			DeviceService = deviceService;
			// Silence detection is off, so a recording ends only when it is stopped or cancelled,
			// or when the 10-second total timeout runs out; 8000 Hz is requested as the preferred
			// sample rate.
			Recorder = new AudioRecorderService
			{
				StopRecordingOnSilence = false,
				StopRecordingAfterTimeout = true,
				TotalAudioTimeout = TimeSpan.FromSeconds(10),
				PreferredSampleRate = 8000
			};
			// The returned task is discarded, so any failure inside StopAsync goes unobserved by
			// this handler.
			Recorder.AudioInputReceived += (object sender, string s) => { _ = StopAsync(); };
		}

		public override async Task HandleCancelAsync()
		{
			try
			{
				if (Recorder.IsRecording)
				{
					await Recorder.StopRecording(false);
				}
			}
			finally
			{
				state = TransmissionState.Inactive;
				ActiveChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public override async Task HandleStartAsync()
		{
			try
			{
				await Recorder.StartRecording();
				ActiveChanged?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				// A failed start sets state back to Inactive but raises no ActiveChanged, which a
				// successful start does raise.
				state = TransmissionState.Inactive;
				Logger.Error("Exception in " + ToString() + ": " + ex.Message, LogsToWrite.CameraLogs, nameof(HandleStartAsync));
				Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("recording_error"), 3,
					Helper.Helper.GetLocalizedString("ok"));
			}
		}

		public override async Task HandleStopAsync()
		{
			string filePath = string.Empty;
			try
			{
				if (Recorder.IsRecording)
				{
					await Recorder.StopRecording();
				}

				filePath = Recorder.GetAudioFilePath();
			}
			catch (Exception ex)
			{
				Logger.Error("Exception in " + ToString() + ": " + ex.Message, LogsToWrite.CameraLogs, nameof(HandleStopAsync));
				Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("recording_error"), 3,
					Helper.Helper.GetLocalizedString("ok"));
			}

			// An empty path covers two cases: a failed stop, where the catch above leaves filePath
			// empty, and a recorder that gave no file. In both cases nothing is sent and the
			// transmitter returns to Inactive.
			if (string.IsNullOrEmpty(filePath))
			{
				state = TransmissionState.Inactive;
				ActiveChanged?.Invoke(this, EventArgs.Empty);
				return;
			}

			try
			{
				using (var fileStream = File.OpenRead(filePath))
				using (var memoryStream = new MemoryStream())
				{
					fileStream.CopyTo(memoryStream);


					var data = memoryStream.ToArray();

					var output = MuLawEncoder.MuLawEncode(data);
					var outputString = Convert.ToBase64String(output);

					// The device gets command 01, then 03 carrying the Base64 payload, then 02,
					// with one second between each. Each call is awaited in turn, which keeps this
					// order and spacing.
					await Task.Run(async () =>
					{
						await DeviceService.SendActionCommand(deviceId: DeviceId, endpointId: EndpointId, clusterId: "C38D",
							command: "01");
						await Task.Delay(1000);
						await DeviceService.SendActionCommand(deviceId: DeviceId, endpointId: EndpointId, clusterId: "C38D",
							command: "03", param0: outputString);
						await Task.Delay(1000);
						await DeviceService.SendActionCommand(deviceId: DeviceId, endpointId: EndpointId,
							clusterId: "C38D", command: "02");
					});
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Exception in " + ToString() + ": " + ex.Message, LogsToWrite.CameraLogs, nameof(HandleStopAsync));
				Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("recording_error"), 3,
					Helper.Helper.GetLocalizedString("ok"));
			}
			finally
			{
				state = TransmissionState.Inactive;
				ActiveChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
