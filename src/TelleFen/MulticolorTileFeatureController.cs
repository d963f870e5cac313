/*
 * Tile feature that paints a multicolor tile. Init reads the tile entity's color list, sorts it by
 * configured priority, and binds one texture per color to successive shader properties named in
 * texturesName on the renderer's first material. Textures are loaded from Resources, copied with
 * Instantiate, and cached in a static dictionary keyed by resource path that all instances share.
 * Each missing piece is logged as a warning, and the work for that step is skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common.Data;

namespace TelleFen
{
	public class MulticolorTileFeatureController : TileFeatureController
	{
		#region Sorting Comparers

		/// <summary>
		/// Orders colors by descending priority: colors with priority data come before those
		/// without, and two colors without data compare equal. For example, priorities 5 and 2 put
		/// the color with 5 first.
		/// </summary>
		public class TileColorPriorityComparer : IComparer<TileColor>
		{
			public int Compare(TileColor x, TileColor y)
			{
				int result = 0;

				TileColorPriorityData priorityDataX = Singleton<DataManagerImpl>.instance.GetTileColorPriorityData(x);
				TileColorPriorityData priorityDataY = Singleton<DataManagerImpl>.instance.GetTileColorPriorityData(y);

				if (priorityDataX != null && priorityDataY != null)
				{
					result = priorityDataY.priority.CompareTo(priorityDataX.priority);
				}
				else if(priorityDataX != null)
				{
					result = -1;
				}
				else if (priorityDataY != null)
				{
					result = 1;
				}

				return result;
			}
		}

		#endregion

		public Renderer rendererToChange;
	    /// <summary>
	    /// Shader property names, one per color slot in sorted order; colors beyond the length of
	    /// this list get no texture.
	    /// </summary>
	    public List<string> texturesName = new List<string>()
		{
			"_Texture1",
			"_Texture2",
		};

	    /// <summary>
	    /// Static cache shared by every instance and keyed by resource path; a path that failed to
	    /// load is stored as null and loaded again on the next lookup.
	    /// </summary>
	    protected static Dictionary<string, Texture> textures;

	    public override void Init()
	    {
	        if (rendererToChange != null)
	        {
	            // Only the first material is changed, and Renderer.materials returns the
	            // renderer's own instanced materials.
	            Material tileMaterial = rendererToChange.materials[0];

	            if (tileMaterial != null)
	            {
		            IViewController viewController = GetComponent<IViewController>();

		            if (viewController != null)
		            {
			            GameEntity tileEntity = (GameEntity)viewController.Entity;

			            if (tileEntity != null && tileEntity.hasMulticolor)
			            {
				            List<TileColor> colors = tileEntity.multicolor.colors;

				            // The sort works in place, so the entity's own multicolor list is
				            // reordered as well.
				            if (colors != null && colors.Count > 0)
				            {
								// Sorting List by colorType
								colors.Sort(new TileColorPriorityComparer());

					            if (textures == null)
					            {
						            textures = new Dictionary<string, Texture>();
					            }

					            // Slot i pairs the i-th highest-priority color with
					            // texturesName[i]; with three colors and two names, the third
					            // color is dropped by the break.
					            for (int i = 0, size = colors.Count; i < size; i++)
					            {
						            if (i < texturesName.Count)
						            {
							            string tileTextureName = texturesName[i];
							            TileColor tileColor = colors[i];

										// Get Texture 
										TileColorVisualConfigData tileColorVisualConfigData = Singleton<DataManagerImpl>.instance.GetTileColorVisualConfigData(tileColor);

										if (tileColorVisualConfigData != null)
										{
											string texturePath = tileColorVisualConfigData.textureResourcePath;
											Texture tileTexture = null;

											if (textures.ContainsKey(texturePath))
											{
												tileTexture = textures[texturePath];
											}

											if (tileTexture == null)
											{
												tileTexture = Resources.Load<Texture>(texturePath);

												if (tileTexture != null)
												{
													// The cache stores a copy of the loaded texture, not
													// the Resources asset itself.
													tileTexture = GameObject.Instantiate(tileTexture);
												}

												textures[texturePath] = tileTexture;
											}

				                            if (tileTexture != null)
				                            {
					                            // A material whose shader lacks the property only
					                            // logs a warning, and the loop moves on to the next
					                            // color.
					                            if (tileMaterial.HasProperty(tileTextureName))
					                            {
						                            tileMaterial.SetTexture(tileTextureName, tileTexture);
					                            }
					                            else
					                            {
						                            Debug.LogWarning("[" + this.GetType().Name + "] Unable to apply texture to this material: " + tileTextureName);
					                            }
				                            }
				                            else
				                            {
					                            Debug.LogWarning("[" + this.GetType().Name + "] Unable to find texture for color: " + tileColor);
				                            }
										}
										else
										{
											Debug.LogWarning("[" + this.GetType().Name + "] Unable to find visual config data for color: " + tileColor);
										}
						            }
						            else
						            {
							            break;
						            }
					            }
				            }
				            else
				            {
					            Debug.LogWarning("[" + this.GetType().Name + "] Unable to find colors for this multicolor tile");
				            }
			            }
			            else
			            {
				            Debug.LogWarning("[" + this.GetType().Name + "] Unable to apply feature to this tile: It is not a multicolor tile");
			            }
		            }
		            else
		            {
			            Debug.LogWarning("[" + this.GetType().Name + "] Unable to find view controller for this tile");
		            }
	            }
	            else
	            {
		            Debug.LogWarning("[" + this.GetType().Name + "] Unable to find a material to change for this multicolor tile");
	            }
	        }
	    }
    }
}
