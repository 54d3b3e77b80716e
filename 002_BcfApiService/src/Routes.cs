using System.Text.RegularExpressions;

namespace BcfApiService
{
	/// <summary>
	/// The paths of the BCF API. Each pattern is anchored at both ends and takes only well-formed
	/// GUIDs as ids, so no two routes match the same path.
	/// </summary>
	public static class Routes
	{
		private const string Id = "[0-9A-Fa-f]{8}(-[0-9A-Fa-f]{4}){3}-[0-9A-Fa-f]{12}";
		private const string Projects = "^/bcf/2\\.1/projects";

		public static readonly Regex GET_PROJECTS = new Regex(Projects + "$");
		public static readonly Regex GET_PROJECT_BY_ID = new Regex($"{Projects}/{Id}$");
		public static readonly Regex GET_TOPICS = new Regex($"{Projects}/{Id}/topics$");
		public static readonly Regex GET_TOPIC_BY_ID = new Regex($"{Projects}/{Id}/topics/{Id}$");
		public static readonly Regex GET_COMMENTS = new Regex($"{Projects}/{Id}/topics/{Id}/comments$");
		public static readonly Regex GET_COMMENT_BY_ID = new Regex($"{Projects}/{Id}/topics/{Id}/comments/{Id}$");
	}
}
