/// <summary>
/// Camera capture mode: a small thumbnail is 0 and a full-size photo is 1.
/// </summary>
public enum AN_CameraCaptureType {
		Thumbnail = 0,
		FullSizePhoto = 1
}
