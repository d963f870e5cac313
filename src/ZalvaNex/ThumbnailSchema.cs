/*
 * Holds the Thumbnail table name and its atlas field name as writable static strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class ThumbnailSchema
	{
		public static string TableName = "Thumbnail";
		public static string Fieldatlas = "atlas";
	}
}
