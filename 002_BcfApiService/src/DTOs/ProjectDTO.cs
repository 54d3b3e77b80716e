using Newtonsoft.Json;

namespace BcfApiService.DTOs
{
	/// <summary>
	/// Serialized as project_id and name; the id stays a string.
	/// </summary>
	public class ProjectDTO
	{
		[JsonProperty("project_id")]
		public string ProjectId { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }
	}
}
