/*
 * Marker type naming the AIStudy localization resource; it declares no members.
 */
namespace QuaviNia.XTime.AIStudy.Localization;

public class AIStudyResource;
