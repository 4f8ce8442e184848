/*
 * Bit flags that mark which stores are read, written or primary, with preset combinations built
 * from them.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
	[Flags]
	public enum CosmosCacheLevel
	{
		Unknown = 0,
		ElasticRead = 1,
		ElasticWrite = 2,
		CosmosRead = 4,
		CosmosWrite = 8,
		CosmosPrimary = 16,
		CosmosAutoProvision = 32,
		ELASTIC_ONLY = ElasticRead | ElasticWrite,
		ELASTIC_PRIMARY_COSMOS_BENCHMARK = ELASTIC_ONLY | CosmosRead | CosmosWrite,

		COSMOS_PRIMARY_ELASTIC_BENCHMARK = ELASTIC_ONLY | CosmosPrimary | CosmosRead | CosmosWrite,

		/// <summary>
		/// 31 with bit 1 cleared gives 30, so Elastic is still written but no longer read.
		/// </summary>
		COSMOS_PRIMARY_ELASTIC_CLONE = COSMOS_PRIMARY_ELASTIC_BENCHMARK & ~ElasticRead,
		COSMOS_ONLY = CosmosPrimary | CosmosRead | CosmosWrite,
	}
}
