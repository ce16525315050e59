/*
 * Holds a purchase's receipt, transaction and SKU strings, and lazily derives a template ID from
 * the SKU on first read.
 */
using UnityEngine;
internal class QueuedPurchaseValidation
{
	public string receipt;
	public string transactionId;
	public string skuId;
	private string _templateId;

	public QueuedPurchaseValidation(string rec, string tran, string sku)
	{
		this.receipt = rec;
		this.transactionId = tran;
		this.skuId = sku;
	}
	public string templateId
	{
		get
		{
			// A null or empty cache counts as unset, so an empty SKU is re-derived on every read.
			if (string.IsNullOrEmpty(this._templateId))
			{
				this._templateId = this.DeriveTemplateId();
			}
			return this._templateId;
		}
	}
	private string DeriveTemplateId()
	{
		return this.skuId;
	}
}
